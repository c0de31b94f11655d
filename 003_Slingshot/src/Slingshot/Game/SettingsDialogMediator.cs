/*
 * Mediates the settings dialog. Once the view reports it is initialized, it loads the current
 * share-usage and push-notification state into the toggle buttons, shows the version line and
 * wires the button listeners. A button press sends only a TOGGLE_*_REQUEST event; the button and
 * OptionsModel change only when a matching SET_*_OPTION event comes back with the new toggle state
 * in its data dictionary. The Google login button is checked on setup and again whenever the game
 * resumes. When the mediator is removed, it drops its dispatcher listeners and saves OptionsModel
 * to disk.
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
using Slingshot.Social;
using Slingshot.GoogleServices;

namespace Slingshot.Game {

  class SettingsDialogMediator : EventMediator {

		[Inject]
		public SettingsDialogView _view { get; set; }
		
		[Inject]
		public OptionsModel _optionsModel { get; set; }

		[Inject]
		public BuildConfigModel _buildConfigModel { get; set; }

		[Inject]
		public LoginModel _loginModel { get; set; }

		[Inject]
		public IGoogleGamesService _googleGamesService { get; set; }

		[Inject]
		public KillSwitchService _killSwitchService { get; set; }

		public override void OnRegister() {
			base.OnRegister();
		
			// Setup is deferred until the view's asset-backed buttons and texts exist, because
			// setupComponentsAndDispatch reads them directly.
			_view.callWhenInitialized(setupComponentsAndDispatch);
		}

		private void setupComponentsAndDispatch(System.Object[] args) {

			loadConfig();

			string txt = TextLocalizer.current.getText("options_info") + " " + _buildConfigModel.clientVersion;
			_view.infoText.textLocalizationEnabled = false;
			// Keeps only the text before the first '-'. For example, a version "1.4.2-rc" shows as
			// "<info> 1.4.2", but a '-' inside the localized text would cut the line even earlier.
			var stringTwo = txt.Split('-');
			_view.infoText.text = stringTwo[0];

			_view.closeBtn.addListener(SettingsDialogView.CLOSE_BUTTON_HIT, closeSettingsDialog);
			_view.shareUsageBtn.addListener(SettingsDialogView.SHARE_USAGE_BUTTON_HIT, onShareUsageButtonPressed);
			dispatcher.AddListener(OptionsEvents.SET_SHARE_USAGE_OPTION, onShareUsageOptionSet);

			// notificationBtn is an optional asset, so the notification listeners are added only
			// on panels that contain it.
			if(_view.notificationBtn != null) {
				_view.notificationBtn.addListener(SettingsDialogView.NOTIFICATION_BUTTON_HIT, onNotificationButtonPressed);
				dispatcher.AddListener(OptionsEvents.SET_PUSH_NOTES_OPTION, onNotificationButtonStateSet);
			}
			verifyGoogle();

			dispatcher.AddListener("GameEvents_RESUMED", onGameResumed);
		}

		private void verifyGoogle() {
			// Nothing happens unless Google is available for views. Even then, the button is left
			// untouched when it cannot be shown but login is still available.
			if(GoogleGamesUtils.isAvailableForViews(_loginModel)) {
				if(GoogleGamesUtils.canShowButton(_loginModel, _googleGamesService, _killSwitchService)) {
					_view.enableGoogleButton();
				} else if(!GoogleGamesUtils.isLoginAvailable(_googleGamesService, _killSwitchService)) {
					_view.disableGoogleButton();
				}
			}
		}

		private void onGameResumed(IEvent e) {
			// The check is skipped once the view is disposed, because this listener can still fire
			// before OnRemove runs.
			if(!_view.isDisposed) {
				verifyGoogle();
			}
		}

		private void loadConfig() {
			if(_optionsModel.shareUsage) {
				_view.shareUsageBtn.changeToggleState(UIToggleButtonState.ON);
			} else {
				_view.shareUsageBtn.changeToggleState(UIToggleButtonState.OFF);
			}
			if(_view.notificationBtn != null) {
				// The device push setting from UAirship.IsPushEnabled() overrides the saved
				// option, so the model and the button always start in agreement with it.
				if (_optionsModel.pushNotes != UAirship.IsPushEnabled()) {
					_optionsModel.pushNotes = UAirship.IsPushEnabled();
				}
				_view.notificationBtn.changeToggleState(_optionsModel.pushNotes ? UIToggleButtonState.ON : UIToggleButtonState.OFF);
			}
		}

		private void onNotificationButtonPressed(IEvent e) {
			dispatcher.Dispatch(OptionsEvents.TOGGLE_PUSH_NOTES_REQUEST, new DataEvent(OptionsEvents.TOGGLE_PUSH_NOTES_REQUEST));
		}

		private void onNotificationButtonStateSet(IEvent e) {
			uint btnState;

			Dictionary<string, System.Object> responseData = e.data as Dictionary<string, System.Object>;
			if (responseData.ContainsKey("notificationBtnState")) {
				// If the value does not parse, TryParse leaves btnState at 0, and that value goes
				// to the button.
				uint.TryParse(responseData["notificationBtnState"].ToString(), out btnState);
				_view.notificationBtn.changeToggleState(btnState);
                // The model is read back from the button's selected state, so it follows whatever
                // state the button actually ended in.
                _optionsModel.pushNotes = _view.notificationBtn.selected;
			}
		}

		private void onShareUsageOptionSet(IEvent e) {
			uint btnState;

			Dictionary<string, System.Object> responseData = e.data as Dictionary<string, System.Object>;
			if (responseData.ContainsKey("shareUsageToggleState")) {
				// The state comes from ShareUsageDialogMediator. For example, share usage is on
				// and the player picks Yes, so OFF arrives, the button turns off, the model
				// becomes false, tracking is disabled and placement 17 is sent.
				uint.TryParse(responseData["shareUsageToggleState"].ToString(), out btnState);
				_view.shareUsageBtn.changeToggleState(btnState);
				_optionsModel.shareUsage = _view.shareUsageBtn.selected;
			}

			// This runs even when the dictionary lacks the key, so tracking and the placement
			// follow the model's current value.
			if(_optionsModel.shareUsage) {
				NimbleBridge_Tracking.GetComponent().SetEnabled(true);
                dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(16, false));		
			} else {
				NimbleBridge_Tracking.GetComponent().SetEnabled(false);
				dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(17, false));
			}
		}

		private void onShareUsageButtonPressed(IEvent e) {
			dispatcher.Dispatch(OptionsEvents.TOGGLE_SHARE_USAGE_REQUEST, new DataEvent(OptionsEvents.TOGGLE_SHARE_USAGE_REQUEST));
		}

		private void closeSettingsDialog(IEvent e) {
			_view.close();
		}

		override public void OnRemove() {
			dispatcher.RemoveListener("GameEvents_RESUMED", onGameResumed);
			dispatcher.RemoveListener(OptionsEvents.SET_SHARE_USAGE_OPTION, onShareUsageOptionSet);
			dispatcher.RemoveListener(OptionsEvents.SET_PUSH_NOTES_OPTION, onNotificationButtonStateSet);
			// Saving here persists any toggle changes made while the dialog was open.
			_optionsModel.saveConfig();
			base.OnRemove ();
		}
	}
}
