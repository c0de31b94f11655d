/*
 * Runs the in-game options dialog. Setup is chained: it waits for the top HUD view, then for the
 * dialog view, and only then wires the buttons, places the music slider from OptionsModel.volume,
 * logs menu_open and subscribes to GameEvents_RESUMED on the shared dispatcher. Slider moves
 * update the audio manager and the model together; the model is saved on close and again on
 * removal. The return button flushes pending save deltas before leaving for the stored suite.
 */
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.GoogleServices;
using Slingshot.Save;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Audio;

namespace Slingshot.Game
{
	internal class OptionsDialogMediator : EventMediator
	{
		[Inject] 
		public OptionsDialogView _view{ get; set; }
		
		[Inject] 
		public OptionsModel _optionsModel{ get; set; }
		
		[Inject] 
		public AnalyticsService _analyticsService{ get; set; }
		
		[Inject]
		public LoginModel _loginModel { get; set; }
		
		[Inject]
		public IGoogleGamesService _googleGamesService { get; set; }

		[Inject]
		public KillSwitchService _killSwitchService { get; set; }
		
		[Inject] 
		public ViralModel _viralModel{ get; set; }
		
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Inject]
		public FirstTimeConfigModel firstTimeConfigModel { get; set; }
		
		[Inject]
		public PlayerStatsModel playerStatsModel { get; set; }

		[Inject]
		public SaveDeltaHelper saveDeltaHelper { get; set; }


		private TntId _tntID;

		private TopHUDView _topHUDView;
		
		public OptionsDialogMediator()
		{
		}

		public override void OnRegister()
		{
			_tntID = _analyticsService.tntID;
			_topHUDView = _mainViewManager.topHUDView;

			base.OnRegister();

			//Defer dialog's init until TopHUD is initialized.
			if (_topHUDView != null)
			{
				// With no top HUD view neither initialization callback is registered, so no
				// listeners are attached to the dialog.
				_topHUDView.callWhenInitialized(setupOptionsViewComponentsIfTopHudViewIsInitialized, null);
			}
		}

		private void setupOptionsViewComponentsIfTopHudViewIsInitialized(params object[] args)
		{
			_view.callWhenInitialized(setupViewComponents);
		}

		private void setupViewComponents(params object[] args)
		{
			dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload(7, true));

			// The slider is created during the view's own initialization, but its own
			// initialization must finish before its limits and knob are usable.
			_view.musicSlider.callWhenInitialized(setSlidersToVolume, null);

			setReturnLobbyButton();
			
			var parameterList = new List<string> 
			{
				"level", 
				"coins", 
				"diamonds", 
				"timestamp"
			};
			_analyticsService.submitEventWithAutoParameters("menu_open", parameterList);
			
			_view.closeBtn.addListener(OptionsDialogView.CLOSE_BUTTON_HIT, closeOptionsDialog);
			_view.returnBtn.addListener(OptionsDialogView.RETURN_BUTTON_HIT, returnButtonPressed);
			_view.aboutBtn.addListener(OptionsDialogView.ABOUT_BUTTON_HIT, aboutButtonPressed);
			_view.settingsBtn.addListener(OptionsDialogView.SETTINGS_BUTTON_HIT, settingsButtonPressed);
			_view.supportBtn.addListener(OptionsDialogView.SUPPORT_BUTTON_HIT, supportButtonPressed);
			_view.addListener(OptionsDialogView.MUSIC_VALUE_CHANGED, musicValueChanged);
			_view.facebookLikeBtn.addListener(OptionsDialogView.FACEBOOK_LIKE_BUTTON_HIT, facebookLikeButtonPressed);
			_view.twitterPageBtn.addListener(OptionsDialogView.TWITTER_BUTTON_HIT, twitterButtonPressed);
			// Closing by any route turns all four top HUD button states back on.
			_view.addListener("Dialog_Closing", onDialogClosing);

			// When wwceEnabled, the header and id are shown as literal text with localization
			// turned off, so the id is not treated as a key; a null id leaves the id field's text
			// untouched. Otherwise both fields are hidden.
			if (_killSwitchService.wwceEnabled)
			{
				_view.tntHeaderTxtView.textLocalizationEnabled = false;
				_view.tntHeaderTxtView.text = "TNT ID:";

				if (_tntID.value != null)
				{
					_view.tntIDTxtView.textLocalizationEnabled = false;
					_view.tntIDTxtView.text = _tntID.value;
				}
			}
			else
			{
				_view.tntHeaderTxtView.hide();
				_view.tntIDTxtView.hide();
			}
			
			verifyGoogle();
			
			// Added to the shared dispatcher, not the view, so it stays registered until
			// closeOptionsDialog or OnRemove removes it.
			dispatcher.AddListener("GameEvents_RESUMED", onGameResumed);
		}
		
		/// <summary>
		/// If the services are available for views and the button may be shown, the button is
		/// bound, and hasBoundEvent stops a second listener on later resumes. If login is
		/// unavailable, the button is hidden and its listener dropped. In every other case nothing
		/// changes.
		/// </summary>
		private void verifyGoogle() 
		{
			if (GoogleGamesUtils.isAvailableForViews(_loginModel))
			{	
				if (GoogleGamesUtils.canShowButton(_loginModel, _googleGamesService, _killSwitchService)) 
				{
					_view.enableAchievementsButton();
					
					if (!_view.hasBoundEvent(OptionsDialogView.GOOGLEGAMES_BUTTON_HIT))
					{
						_view.addListener(OptionsDialogView.GOOGLEGAMES_BUTTON_HIT, googleGamesButtonPressed);
					}
				} 
				else if (!GoogleGamesUtils.isLoginAvailable(_googleGamesService, _killSwitchService))
				{
					_view.disableAchievementsButton();
					_view.removeListener(OptionsDialogView.GOOGLEGAMES_BUTTON_HIT, googleGamesButtonPressed);
				}
			}
		}

		private void onGameResumed(IEvent e)
		{
			// The resumed event can arrive after the view is disposed, so the view is touched only
			// while it is alive.
			if (!_view.isDisposed)
			{
				verifyGoogle();
			}
		}
		
		// setSlidersToVolume
		//
		//	Positions musicSlider according to the volume stored in optionsModel
		private void setSlidersToVolume(object[] args)
		{
			// read in sound settings from options model, and set sliders to position
			float master = _optionsModel != null ? _optionsModel.volume : 0f;

			float len1 = _view.musicSlider != null ? _view.musicSlider.leftLimit : 0f;
			float len2 = _view.musicSlider != null ? _view.musicSlider.rightLimit : 0f;

			// Linear map of volume onto the track: leftLimit 10, rightLimit 210 and volume 0.5
			// give x = 10 + 0.5 × 200 = 110.
			_view.musicSlider.sliderBtn.element.x = len1 + (master * (len2 - len1));
		}
		
		private void setReturnLobbyButton()
		{
			_view.enableReturnToLobbyButton(_optionsModel.returnToLobbyButtonEnabled);
		}
		
		// musicValueChanged
		//
		//	On slider change updates AudioManager (at runtime) and optionsModel (for serialization) for Music
		private void musicValueChanged(IEvent e)
		{
			Dictionary<string, object> data = e.data as Dictionary<string, object>;

			// The payload must hold a boxed int under "value"; dividing by 100.0f keeps the
			// fraction, so 75 becomes 0.75 rather than integer 0. The model then copies the
			// manager's value so both agree.
			int newMusicVol = (int)data["value"];
			Singleton<GameAudioManager>.Instance.globalVolume = newMusicVol / 100.0f;
			_optionsModel.volume = Singleton<GameAudioManager>.Instance.globalVolume ;
		}

		private void onDialogClosing(IEvent e)
		{
			_topHUDView.setButtonState(true, true, true, true);
		}
		
		private void closeOptionsDialog(IEvent e)
		{
			// OnRemove repeats the listener removal and the save, so both also happen when the
			// mediator is removed without this button.
			_view.close();
			dispatcher.RemoveListener("GameEvents_RESUMED", onGameResumed);
			_optionsModel.saveConfig();
			
			var parameterList = new List<string> 
			{
				"level", 
				"coins", 
				"diamonds", 
				"timestamp"
			};
			_analyticsService.submitEventWithAutoParameters("menu_close", parameterList);
		}
		
		private void returnButtonPressed(IEvent e)
		{
			if (BuildGlobalProperties.isDevelopment)
			{
				CheatManager.addStartTransitionTime("Go_To_Lobby", true);
			}
			
			_view.close();
			
			// Pending save changes are flushed before navigation leaves the screen.
			saveDeltaHelper.flush();
			
			// The id set by EnableReturnToLobbyCommand is sent as the navigation direction with
			// origin "options"; a leave-active-tournament event follows.
			var suite = _optionsModel.currentSuiteId;

			var nav = new Dictionary<string, object>();
			nav.Add(ScreenNavigationKeys.ORIGIN, "options");
			nav.Add(ScreenNavigationKeys.DIRECTION, suite);
			dispatcher.Dispatch(ScreenNavigationEvents.LEAVE_SCREEN, nav);
			dispatcher.Dispatch("TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT");
		}


		
		private void aboutButtonPressed(IEvent e)
		{
			dispatcher.Dispatch("OptionsEvents_toggleAboutScreenRequest");
		}
		
		private void settingsButtonPressed(IEvent e)
		{
			dispatcher.Dispatch("OptionsEvents_toggleSettingsScreenRequest");
		}
		
		private void supportButtonPressed(IEvent e)
		{
			dispatcher.Dispatch("OptionsEvents_toggleSupportScreenRequest");
		}
		
		private void googleGamesButtonPressed(IEvent e)
		{
			dispatcher.Dispatch("GoogleContextEvent_SHOW_GOOGLE_OPTIONS");
		}
		
		private void facebookLikeButtonPressed(IEvent e)
		{
			// Marks the like_on_facebook first-time flag as seen and batches that change into the
			// save delta before the fan page event is sent.
			var flag = firstTimeConfigModel.getConfigMapping("like_on_facebook");
			playerStatsModel.firstTimeFlagModel.setSeenFlag(flag, true);
			saveDeltaHelper.beginFirstTimeSeenChange(flag);
			saveDeltaHelper.batchChange();

			dispatcher.Dispatch("ViralEvent_OpenFacebookFanPage");
		}
		
		private void twitterButtonPressed(IEvent e)
		{
			dispatcher.Dispatch("ViralEvent_OpenTwitterFanPage");			
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("GameEvents_RESUMED", onGameResumed);
			
			_optionsModel.saveConfig();
			base.OnRemove();
		}
	}
}
