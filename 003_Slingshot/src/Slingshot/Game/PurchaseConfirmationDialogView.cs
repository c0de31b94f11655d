/*
 * Shows the result of a purchase, either confirmed or cancelled, on the store's
 * purchase-confirmation screen. init stores the item name and the cancelled flag and then calls
 * setup. onInitialize reads both values to fill the texts, so init has to run first.
 */
using System;
using System.Collections.Generic;

using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;
using UnityEngine;

namespace Slingshot.Game
{
	public class PurchaseConfirmationDialogView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public const String CLOSE_BUTTON_PRESSED = "PurchaseConfirmationDialogView_CloseButtonPressed";
		public const String NAME = "PurchaseConfirmationDialogView";
		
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

		private string _item;
		private bool _cancelled;

		public void init(string item, bool cancelled = false)
		{
			_item = item;
			_cancelled = cancelled;
			setup(NAME, false);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			okButton.setClickEvent(CLOSE_BUTTON_PRESSED, null);
			var item = _item;

			// For a cancelled purchase, the subtitle's own localization is turned off, because it
			// receives text already localized with %item% filled in. The title is set to the
			// purchase_cancelled text.
			if (_cancelled)
			{
				confirmation_subtitle.textLocalizationEnabled = false;
				confirmation_subtitle.text = TextLocalizer.current.getTextWithNamedParameters("purchase_cancelled_message", new Dictionary<string, string> { { "%item%", item } });
				confirmation_title.text = "purchase_cancelled";
			}
			else
			{
				// For a successful purchase, the item parameter is filled into the subtitle's
				// existing text.
				confirmation_subtitle.replaceTextParameters(new Dictionary<string, string> { { "item", item } });
			}
		}

		/// <summary>
		/// True unless init was given cancelled = true.
		/// </summary>
		public bool isPurchaseSuccessful
		{
			get { return !_cancelled; }
		}
	}
}
