/*
 * Row view for the level-up dialog's unlocked-items list, loaded from the level-up asset pack. It
 * exposes a coin meter that LevelUpDialogView animates up to the unlocked max bet.
 */
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class LevelUpMaxBetUnlockedEntryView : UILayoutEntry
	{
		[Asset(name = "labelAmount", parent = "element")] public CoinTextMeterView labelAmount;

		[Asset(name = "_Container_ItemsUnlocked_MaxbetUnlocked", library = LevelUpDialogView.LEVEL_UP_VIEW_NAME, pack = LevelUpDialogView.LEVEL_UP_VIEW_NAME)]
		public override DisplayElement element
		{
			get
			{ 
				return _element;
			}
			set
			{ 
				_element = value;
			}
		}
		
		public override void setup(string name = null, bool isInteractive = false)
		{
			// Interactivity is always passed as false, whatever the caller requests.
			base.setup(name, false);
		}
	}
}
