/*
 * A UIButton subclass whose constructor is empty and whose two overrides only call the base
 * versions, so it behaves like UIButton.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;


namespace Slingshot.Game
{
	public class QuestsSocialButton : UIButton
	{
		public QuestsSocialButton()
		{

		}

		public override void setup (string name = null, bool isInteractive = true)
		{
			base.setup (name, isInteractive);
		}

		public override void onAddedToView (View view)
		{
			base.onAddedToView (view);
		}
	}
}
