/*
 * Clickable container that raises CLICKED and lists its AnchorView children. setup ignores its
 * arguments and always builds an interactive view named "WinSymbolHolder", and onInitialize
 * attaches the click listener. winSymbolAnchors builds a new list on every read, so callers should
 * keep the result instead of reading it in a loop.
 */
using Slingshot.Core;
using Slingshot.Display;
using System.Collections.Generic;
using DG.Tweening;
using Slingshot.Core;
using UnityEngine;
using Slingshot.Assets;
using Slingshot.Display;
using Slingshot.Core;
using Slingshot.Core;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
	public class WinSymbolHolderView : View
	{
		public static string CLICKED = "WinSymbolHolderView_CLICKED";

		[Asset(manual = "true")]
		override public DisplayElement element { get { return _element; } set { _element = value; } }

		override public void setup(string name=null, bool isInteractive=false)
		{
			base.setup("WinSymbolHolder", true);
		}

		protected override void onInitialize() 
		{ 
			base.onInitialize();
			UIButtonListener _button = element.addComponent<UIButtonListener>();
			_button.clickAction = OnPointerClick;
		}

		public void OnPointerClick(UnityEngine.EventSystems.PointerEventData data)
		{
			triggerEvent(CLICKED);
		}

		public List<AnchorView> winSymbolAnchors
		{
			get
			{
				List<AnchorView> anchors = new List<AnchorView>(element.getChildViews<AnchorView>());
				return anchors;
			}
		}
	}
}
