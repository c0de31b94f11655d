/*
 * Shows a purchase error on the store's purchase-confirmation screen. init calls setup with a null
 * name. onInitialize sets the title and subtitle to the purchase_error texts, lets the subtitle
 * wrap and wires OK to the close event.
 */
using System;

using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Slingshot.Core;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class PurchaseFailedDialogView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public static String CLOSE_BUTTON_PRESSED = "PurchaseConfirmationDialogView_CloseButtonPressed";
		public static String NAME = "PurchaseConfirmationDialogView";
		
		[Asset(library="store", pack="store", name="ScreenPurchaseConfirmation")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent="element", name="btnOK")]
		public UIButton okButton;
		[Asset(parent="element", name="labelSubtitle")]
		public TextView confirmation_subtitle;
		[Asset(parent="element", name="labelTitle")]
		public TextView confirmation_title;

		public void init(string item)
		{
			setup(null, false);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			okButton.setClickEvent(CLOSE_BUTTON_PRESSED, null);
			confirmation_title.text = "purchase_error";
			confirmation_subtitle.text = "purchase_error_message";
			// Lets the error message span several lines instead of one.
			confirmation_subtitle.setSingleLine(false);
		}
	}
}
