/*
 * Mediates the share-usage confirmation dialog. It shows body text matching the current
 * OptionsModel.shareUsage value. Yes sends SET_SHARE_USAGE_OPTION with the flipped toggle state;
 * No and the Android back button send the unchanged state. SettingsDialogMediator applies that
 * state to its button and the model.
 */
using System.Collections.Generic;

using UnityEngine;

using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.pool.api;
using strange.extensions.pool.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;

namespace Slingshot.Game {

  class ShareUsageDialogMediator : EventMediator {

		[Inject]
		public ShareUsageDialogView _view { get; set; }
		
		[Inject]
		public OptionsModel _optionsModel { get; set; }

		public override void OnRegister() {
			base.OnRegister();
		
			_view.callWhenInitialized(setupComponentsAndDispatch);
		}

		private void setupComponentsAndDispatch(System.Object[] args) {
			_view.yesBtn.addListener(ShareUsageDialogView.YES_BUTTON_HIT, onYesButtonPressed);
			_view.noBtn.addListener(ShareUsageDialogView.NO_BUTTON_HIT, onNoButtonPressed);

			// The two text values are keys chosen by the current state, so the dialog explains
			// what Yes would change.
			if(_optionsModel.shareUsage) {
				_view.bodyText.text = "options_share_usage_on";
			} else {
				_view.bodyText.text = "options_share_usage_off";
			}

			// The back button is routed to the No path, so dismissing by back still sends the
			// unchanged state.
			dispatcher.AddListener("GameEvent_BACK_BUTTON", OnAndroidBackButtonPressed);
		}

		private void onYesButtonPressed(IEvent e) {
			// The view is closed before the event goes out, and the model is not changed here;
			// only the listener for SET_SHARE_USAGE_OPTION updates it.
			_view.close();

			Dictionary<string, System.Object> data = new Dictionary<string, System.Object>();
			// Yes inverts the current value; for example, shareUsage false sends ON.
			uint toggleState = _optionsModel.shareUsage ? UIToggleButtonState.OFF : UIToggleButtonState.ON;
			data.Add("shareUsageToggleState", toggleState);
			dispatcher.Dispatch(OptionsEvents.SET_SHARE_USAGE_OPTION, new DataEvent(OptionsEvents.SET_SHARE_USAGE_OPTION, false, data));
		}

		private void onNoButtonPressed(IEvent e) {
			_view.close();

			Dictionary<string, System.Object> data = new Dictionary<string, System.Object>();
			// No repeats the current value, so the listener re-applies the existing state.
			uint toggleState = _optionsModel.shareUsage ? UIToggleButtonState.ON : UIToggleButtonState.OFF;
			data.Add("shareUsageToggleState", toggleState);
			dispatcher.Dispatch(OptionsEvents.SET_SHARE_USAGE_OPTION, new DataEvent(OptionsEvents.SET_SHARE_USAGE_OPTION, false, data));
		}

		override public void OnRemove() {
			dispatcher.RemoveListener("GameEvent_BACK_BUTTON", OnAndroidBackButtonPressed);
			base.OnRemove ();
		}

		// NO button pressed when android back button pressed event is generated
		private void OnAndroidBackButtonPressed(IEvent e) {
			onNoButtonPressed(e);
		}
	}
}
