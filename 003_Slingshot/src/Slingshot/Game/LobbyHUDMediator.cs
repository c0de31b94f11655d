/*
 * Connects the lobby HUD view to player XP, login state and the lobby config. OnRegister waits for
 * the view to finish initializing. finishInitialization then subscribes to the XP signals, the
 * lobby-config event and the button events, and pushes current values at once when the models
 * already hold them. Button clicks become dispatcher events, and the Facebook and Google sign-in
 * buttons also submit an analytics event. OnRemove detaches the model, dispatcher, XP-bar and
 * layout listeners registered during initialization.
 */
using System.Collections.Generic;
using DG.Tweening;
using calvetra.cascade.proto;
using calvetra.cascade.proto.lobbyv2;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Rest;
using Slingshot.GoogleServices;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class LobbyHUDMediator : EventMediator
	{
		/// <summary>
		/// Last scroll-message config handed to the view. GotLobbyConfig compares each new config
		/// against it so the ticker is not restarted when nothing changed.
		/// </summary>
		private ScrollableMessageContainerConfig _currentConfig;

		public LobbyHUDMediator()
		{
		}

		[Inject]
		public PlayerStatsModel _playerStatsModel			{ get; set; }

		[Inject]
		public Save.SaveDeltaHelper _saveHelper				{ get; set; }

		[Inject]
		public FirstTimeConfigModel _firstTimeConfigModel	{ get; set; }

		[Inject]
		public CascadeConfigModel _cascadeConfigModel		{ get; set; }

		[Inject]
		public LoginModel _loginModel						{ get; set; }

		[Inject]
		public LobbyHUDView _view							{ get; set; }

		[Inject]
		public IGoogleGamesService _googleGamesService		{ set; get; }

		[Inject]
		public KillSwitchService _killSwitchService			{ set; get; }

		[Inject]
		public MainViewManager _mainViewManager				{ get; set; }

		[Inject]
		public LobbyConfigModel _configModel				{ get; set; }

		[Inject]
		public AnalyticsService analyticsService			{ get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			// Asset-bound children such as layoutMenu and xpBarButton are only usable after the
			// view initializes, so all wiring waits for this callback.
			_view.callWhenInitialized(finishInitialization);
		}

		void finishInitialization(params object[] args)
		{
			// When the button list changes size, the view re-measures the ticker area that sits
			// beside it.
			_view.layoutMenu.dimensionChanged.AddListener(_view.setDimensionOfScrollText);

			// Init Player Level, XP
			_playerStatsModel.xp.pointsUpdated.AddListener(onPlayerXpPointsUpdated);
			_playerStatsModel.xp.levelUpdated.AddListener(onPlayerXpLevelUpdated);
			// The signals fire only on later changes, so when stats are already loaded each
			// handler is called once by hand, with the current value as both old and new.
			if (_playerStatsModel.isInitialized) 
			{
				onPlayerXpPointsUpdated (_playerStatsModel.xp.points, _playerStatsModel.xp.points);
				onPlayerXpLevelUpdated (_playerStatsModel.xp.level, _playerStatsModel.xp.level);
			}

			// Init Facebook
			initFacebook ();
			// Init Google
			verifyGoogle ();

			dispatcher.AddListener ("RestServiceGotCommandEvent_GotLobby",GotLobbyConfig);

			// The config may have arrived before this mediator registered; calling the handler
			// directly replays it, and the handler never reads its event argument.
			if (_configModel.lobbyConfig != null)
				GotLobbyConfig(null);

			_view.xpBarButton.addListener(LobbyHUDView.ON_XP_BAR_CLICK, onXPBarClicked);

		}

		private void onXPBarClicked (IEvent payload)
		{
			if(_view.toolTipVisibility)
				_view.hideToolTip();
			else
				_view.showToolTip();
		}
	
		private void GotLobbyConfig(IEvent gotConfigEvent)
		{
			// On first arrival the config is stored and the ticker started. Later arrivals are
			// compared by protobuf value: an identical re-fetched payload returns early and keeps
			// the ticker's current position.
			if(_currentConfig == null)
				_currentConfig = _configModel.lobbyConfig.scrollableMessageContainerConfig;
			else
			{
				// if its the same scrollable message config object, then there is no need to re initialize the the promo scrollers
				if(ProtobufMessageUtils.isProtoEqual(_currentConfig, _configModel.lobbyConfig.scrollableMessageContainerConfig))
					return;
			}
			_currentConfig = _configModel.lobbyConfig.scrollableMessageContainerConfig;
			initPromoScrollers ();
		}

		public void initPromoScrollers()
		{
			_view.initPromoTextScroll(_currentConfig);
		}

		public void initFacebook()
		{
			_view.enableBtnFacebook();
			_view.addListener(LobbyHUDView.EVENT_FACEBOOK_CLICK,onFacebookClick);
		}
	
		/// <summary>
		/// Uses two inputs: whether Google login is available (service plus kill switch) and
		/// whether the Google endpoint is logged in. If login is available but not logged in, the
		/// sign-in button is shown. If login is unavailable, the sign-in button is hidden. If login
		/// is available and already logged in, the sign-in button is left as is. The games buttons
		/// are shown when either input holds and hidden only when neither does.
		/// </summary>
		public void verifyGoogle()
		{
			if (GoogleGamesUtils.isAvailableForViews (_loginModel)) 
			{
				bool hasGoogleLogin = GoogleGamesUtils.isLoginAvailable (_googleGamesService, _killSwitchService);

				if (hasGoogleLogin && !_loginModel.isEndpointLoggedIn (LoginEndpointType.GOOGLE)) 
				{
					// Show google login button
					_view.enableGoogleButton ();
					// The hasBoundEvent check keeps the click handler from being registered twice
					// if this method runs again.
					if (!_view.hasBoundEvent (LobbyHUDView.EVENT_GOOGLE_CLICK)) 
					{
						_view.addListener (LobbyHUDView.EVENT_GOOGLE_CLICK, onGoogleClick);
					}
				} 
				else if (!hasGoogleLogin) 
				{
					_view.disableGoogleButton ();
					_view.removeListener (LobbyHUDView.EVENT_GOOGLE_CLICK, onGoogleClick);
				}

				if (hasGoogleLogin || _loginModel.isEndpointLoggedIn (LoginEndpointType.GOOGLE)) 
				{
					_view.enableGoogleGamesButtons (_killSwitchService.questsEnabled);

					_view.addListener (LobbyHUDView.EVENT_GOOGLE_ACHIEVEMENTS_CLICK, onGoogleAchievementsClick);

					// The quests listener follows the same kill-switch flag the view uses to
					// decide whether to show the quests button.
					if (_killSwitchService.questsEnabled) 
					{
						_view.addListener (LobbyHUDView.EVENT_GOOGLE_QUESTS_CLICK, OnGoogleQuestsClick);
					}
				} 
				else if (!hasGoogleLogin) 
				{
					_view.disableGoogleGamesButton ();
					_view.removeListener (LobbyHUDView.EVENT_GOOGLE_ACHIEVEMENTS_CLICK, onGoogleAchievementsClick);

					if (_killSwitchService.questsEnabled) 
					{
						_view.removeListener (LobbyHUDView.EVENT_GOOGLE_QUESTS_CLICK, OnGoogleQuestsClick);
					}
				}
			}
		}

		private void onFacebookClick(IEvent evt)
		{
			// A logged-in player gets the app-request dialog, with false as the event data.
			// Otherwise the login start dialog opens for the Facebook endpoint.
			if (_loginModel.isEndpointLoggedIn (LoginEndpointType.FACEBOOK)) 
			{
				dispatcher.Dispatch ("FacebookEvents_ShowFacebookAppRequestDialogCommand", new DataEvent ("FacebookEvents_ShowFacebookAppRequestDialogCommand", false));
			} 
			else 
			{
				dispatcher.Dispatch ("LoginEvent_SHOW_START_DIALOG", new LoginEvent ("LoginEvent_SHOW_START_DIALOG", LoginEndpointType.FACEBOOK));
			}

			var dataList  = new List<AnalyticsData>();
			dataList.Add(new AnalyticsData("facebook_button", "clicked_content"));
			
			// Sends "lobby_click" with the clicked content, plus the names coins, diamonds and
			// level as the auto-parameter list.
			analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>(){"coins", "diamonds", "level"}, dataList);
		}

		private void onGoogleClick(IEvent evt)
		{
			dispatcher.Dispatch ("LoginEvent_SHOW_START_DIALOG", new LoginEvent ("LoginEvent_SHOW_START_DIALOG", LoginEndpointType.GOOGLE));

			var dataList  = new List<AnalyticsData>();
			dataList.Add(new AnalyticsData("google_button", "clicked_content"));
			
			analyticsService.submitEventWithAutoParameters("lobby_click", new List<string>(){"coins", "diamonds", "level"}, dataList);
		}

		private void onGoogleAchievementsClick(IEvent evt)
		{
			dispatcher.Dispatch ("GoogleContextEvent_SHOW_ACHIEVEMENTS");
		}

		private void OnGoogleQuestsClick(IEvent evt)
		{
			dispatcher.Dispatch ("QuestEvent_OPEN_QUEST_UI");
		}

		private void onPlayerXpPointsUpdated(ulong ov,ulong value)
		{
			// Both arguments are ignored; the model is read directly. XP thresholds are looked up
			// by the current level cast to int, and if no config exists for that level the bar is
			// left unchanged.
			XPLevelConfig xpConfig = _cascadeConfigModel.getXPLevelConfig ((int)_playerStatsModel.xp.level);
			if (xpConfig != null) 
			{
				bool xpMaxed = _playerStatsModel.xp.xpMaxedOut ();
				bool levelMaxed = _playerStatsModel.xp.levelMaxedOut ();

				_view.setPlayerXpProgress (_playerStatsModel.xp.points, xpConfig.xpToNextLevel, xpMaxed, levelMaxed);
			}
		}

		private void onPlayerXpLevelUpdated(uint ov, uint value)
		{
			// The view's setter also rewrites the level text.
			_view.playerXpLevel = value;
		}

		public override void OnRemove()
		{
			base.OnRemove();

			_playerStatsModel.xp.pointsUpdated.RemoveListener(onPlayerXpPointsUpdated);
			_playerStatsModel.xp.levelUpdated.RemoveListener(onPlayerXpLevelUpdated);
			dispatcher.RemoveListener ("RestServiceGotCommandEvent_GotLobby", GotLobbyConfig);

			// These children are null-checked because the view's assets may already be gone when
			// the mediator is removed.
			if (_view.xpBarButton != null)
				_view.xpBarButton.removeListener(LobbyHUDView.ON_XP_BAR_CLICK, onXPBarClicked);
			if (_view.layoutMenu != null)
				_view.layoutMenu.dimensionChanged.RemoveListener(_view.setDimensionOfScrollText);
		}
	}
}
