/*
 * The share-usage confirmation panel, loaded from the "options" pack, exposing title, body, Yes
 * and No elements. Its buttons send the YES/NO hit events that ShareUsageDialogMediator listens
 * for. It implements IViewBlocksAndroidBackButton, and its mediator handles the back button
 * itself.
 */
using UnityEngine;
using System;
using Slingshot.Display;

namespace Slingshot.Game {
	class ShareUsageDialogView : UIDialogView, IViewBlocksAndroidBackButton {
		public new const String NAME = "ShareUsageDialogView";
		public const string YES_BUTTON_HIT = "ShareUsageDialogView_YesButtonHit";
		public const string NO_BUTTON_HIT = "ShareUsageDialogView_NoButtonHit";
		
		[Asset(pack = "options", library = "options", name = "PanelConfirmationShareUsage")]
		override public DisplayElement element {
			get {
				return _element;
			}
			set {
				_element = value;
			}
		}

		// title
		[Asset(parent = "element", name = "txtTitle")]
		public TextView titleText { get; set; }


		// text
		[Asset(parent = "element", name = "txtBody")]
		public TextView bodyText { get; set; }

		// yes button
		[Asset(parent = "element", name = "btnYes")]
		public UIButton yesBtn { get; set; }

		// no button
		[Asset(parent = "element", name = "btnNo")]
		public UIButton noBtn { get; set; }
		
		public override void setup(String name = null, bool isFullScreen = false) {
			base.setup(name, isFullScreen);
		}
		
		protected override void onInitialize() {
			base.onInitialize();
			// The events are registered only after base.onInitialize, when the button assets are
			// available.
			yesBtn.setClickEvent(YES_BUTTON_HIT);
			noBtn.setClickEvent(NO_BUTTON_HIT);
		}
	}
}
