/*
 * Shows a purchase in progress, with the product description in the subtitle and a cancel button.
 * The button starts disabled and is enabled when an alarm set to BUTTON_TIMER_TIME fires.
 * setup(productDesc) must store the description before setup runs, because onInitialize builds the
 * subtitle from it. The alarm is stopped and its field set to null in Dispose and in stopTimer,
 * and the field is also set to null when the alarm fires, so later checks skip a finished timer.
 */
using System;

using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine;
using Slingshot.Core;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class PurchaseInProgressDialogView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public static String NAME = "PurchaseConfirmationDialogView";
		public static String CLOSE_BUTTON_PRESSED = "PurchaseInProgressDialogView_CloseButtonPressed";
		/// <summary>
		/// Delay passed to TimerPlus.startAlarm before the cancel button is enabled.
		/// </summary>
		private static int BUTTON_TIMER_TIME = 45000;
		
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

		private string productDesc;
		TimerPlus _showButtonTimer;

		/// <summary>
		/// Stops a still-pending alarm so onTimerTrigger does not act on a disposed view.
		/// </summary>
		public override void Dispose(bool calledFromOnDestroy = false)
		{
			base.Dispose(calledFromOnDestroy);
			if (_showButtonTimer != null)
			{
				_showButtonTimer.stop();
				_showButtonTimer = null;
			}
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			_showButtonTimer = TimerPlus.startAlarm(BUTTON_TIMER_TIME, onTimerTrigger);

			okButton.enabled = false;
			okButton.labelText = "purchase_in_progress_cancel";
			okButton.setClickEvent(CLOSE_BUTTON_PRESSED, null);
			confirmation_title.text = "purchase_in_progress";
			confirmation_subtitle.textLocalizationEnabled = false;
			// Subtitle localization is off because the text is localized here with %item% set to
			// the stored description.
			confirmation_subtitle.text = TextLocalizer.current.getTextWithNamedParameters("purchase_in_progress_with_desc_message", new System.Collections.Generic.Dictionary<string, string> { { "%item%", productDesc } });
		}

		/// <summary>
		/// Stores the description, then reruns the base setup with the view's current name and
		/// isFullScreen.
		/// </summary>
		public void setup(string productDesc)
		{
			this.productDesc = productDesc;
			setup(this.name, this.isFullScreen);
		}

		/// <summary>
		/// Clears the field after firing so that stopTimer and Dispose do not stop a timer that has
		/// already finished.
		/// </summary>
		private void onTimerTrigger()
		{
			okButton.enabled = true;
			_showButtonTimer = null;
		}

		/// <summary>
		/// Stops the alarm only while it runs. If it is stopped before firing, the cancel button
		/// stays disabled.
		/// </summary>
		public void stopTimer()
		{
			if (_showButtonTimer != null && _showButtonTimer.running)
			{
				_showButtonTimer.stop();
				_showButtonTimer = null;
			}
		}

	}
}
