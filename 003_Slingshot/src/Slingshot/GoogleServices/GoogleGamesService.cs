/*
 * Wraps an IVelvetGoogleGames instance to give the game Google sign-in, an access token,
 * achievements and quests, and turns its GoogleGamesEvent callbacks into context events on
 * eventDispatcher. Calls go in this order: construction, then property injection, then setup,
 * which attaches listeners and tries auto sign-in, then init. init polls until connecting ends,
 * then dispatches INIT_COMPLETE. When signed in, it first runs load: wait for the network, load
 * the token, store it, then load achievements (and quests if the kill switch allows). A successful
 * achievements load gives LOAD_COMPLETE and LOGGED_IN. Sign-in, token and achievements-load
 * failures all end in onSignInFailed.
 */
using System;
using calvetra.cascade.proto;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine.SocialPlatforms;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Save;

namespace Slingshot.GoogleServices
{
	// We need to adhere to Google's Achievement Rules
	// https://developers.google.com/games/services/common/concepts/achievements#achievement_rules
	public class GoogleGamesService : IAchievementsService, IGoogleGamesService, ILoginEndpoint, IQuestsService
	{
        private const int MAX_ACHIEVEMENT_STEPS_BEFORE_SEND = 10;

		/// <summary>
		/// Null before setup and after dispose; isDisposed checks for exactly this.
		/// </summary>
		private IVelvetGoogleGames _googleGames;
		private QuestsConditionsModel _questsConditionsModel;
		private SaveDeltaHelper _saveDeltaHelper;
		private KillSwitchService _killSwitchService;

		/// <summary>
		/// Set by a token load in either the login path or refreshAccessToken; cleared by logOut.
		/// </summary>
		private string _accessToken;
		/// <summary>
		/// True from showAchievements until the view is dismissed, the game resumes or sign-in
		/// fails. While it is set, closing the view triggers a sign-in recheck.
		/// </summary>
		private bool _showingAchievements;
		/// <summary>
		/// Set when player stats arrive and cleared by logOut.
		/// </summary>
		private bool _playerStatsLoaded;

		/// <summary>
		/// Only the constructor dependencies are set here. eventDispatcher, _externalLoginFlags and
		/// _networkManager arrive by injection, so setup must run after injection because
		/// addEventListeners uses eventDispatcher.
		/// </summary>
		public GoogleGamesService (QuestsConditionsModel questsConditionsModel, SaveDeltaHelper saveDataHelper, KillSwitchService killSwitchService)
		{
			_questsConditionsModel = questsConditionsModel;
			_saveDeltaHelper = saveDataHelper;
			_killSwitchService = killSwitchService;
		}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher eventDispatcher{get;set;}

		[Inject]
		public AuthPersistentExternalLoginFlags _externalLoginFlags { get; set; }

		[Inject]
		public NetworkCheckManager _networkManager { get; set; }

		/// <summary>
		/// Listeners are attached before attemptAutoSignIn, so a SIGN_IN_SUCCEEDED from the auto
		/// attempt reaches onSignInSucceeded and starts load.
		/// </summary>
		public void setup(IVelvetGoogleGames googleGames)
		{
			_googleGames = googleGames;

			addEventListeners();

			_googleGames.attemptAutoSignIn();
		}

		public void trySignIn()
		{
			_googleGames.signIn(false);
		}

		public void init()
		{
			waitForAutoSignIn();
		}

		/// <summary>
		/// Reschedules itself through TimerPlus.startAlarm(1000, ...) for as long as the wrapper
		/// reports it is connecting, with no retry limit, and only then picks the init path.
		/// </summary>
		private void waitForAutoSignIn()
		{
			if(!_googleGames.isConnecting())
			{
				internalInit();
			}
			else
			{
				TimerPlus.startAlarm(1000, waitForAutoSignIn);
			}
		}

		/// <summary>
		/// INIT_COMPLETE is dispatched right away when signed out, but when signed in only after
		/// load ends with LOGGED_IN, which comes from the achievements load succeeding, or with
		/// LOG_IN_FAILED.
		/// </summary>
		private void internalInit()
		{
			if(isLoggedIn)
			{
				// Both outcomes use the same handler, which removes both listeners. Whichever
				// result arrives first therefore produces exactly one INIT_COMPLETE.
				eventDispatcher.AddListener(GoogleGamesContextEvent.LOGGED_IN, onLoggedInAfterInit);
				eventDispatcher.AddListener(GoogleGamesContextEvent.LOG_IN_FAILED, onLoggedInAfterInit);
				load();
			}
			else
			{
				eventDispatcher.Dispatch(GoogleGamesContextEvent.INIT_COMPLETE);
			}
		}

		public bool isGooglePlusAppInstalled()
		{
			// The null check makes this return false before setup and after dispose, instead of
			// dereferencing the wrapper.
			return _googleGames != null && _googleGames.isGooglePlusAppInstalled();
		}

		private void onLoggedInAfterInit(IEvent _event)
		{
			eventDispatcher.RemoveListener(GoogleGamesContextEvent.LOGGED_IN, onLoggedInAfterInit);
			eventDispatcher.RemoveListener(GoogleGamesContextEvent.LOG_IN_FAILED, onLoggedInAfterInit);
			eventDispatcher.Dispatch(GoogleGamesContextEvent.INIT_COMPLETE);
		}

		/// <summary>
		/// The token listeners are attached before the request. The request itself waits for the
		/// network, so LOAD_START can come well before any result. Both listeners are removed on
		/// success or failure.
		/// </summary>
		private void load()
		{
			eventDispatcher.Dispatch(GoogleGamesContextEvent.LOAD_START);
			addPostLoginLoadAuthTokenEventListeners();

			_networkManager.onNetworkAvailableCall(delegate { _googleGames.loadAuthToken(); }); // this loads both the access token and the local player
		}

		private void addPostLoginLoadAuthTokenEventListeners()
		{
			_googleGames.AddListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_SUCCEEDED, onPostLoginLoadAuthTokenSucceeded);
			// A token load failure in the login path is treated exactly like a failed sign-in.
			_googleGames.AddListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_FAILED, onSignInFailed);
		}

		private void removePostLoginLoadAuthTokenEventListeners()
		{
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_SUCCEEDED, onPostLoginLoadAuthTokenSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_FAILED, onSignInFailed);
		}

		/// <summary>
		/// Listeners must be removed before the wrapper is nulled, because removeEventListeners
		/// calls through _googleGames. Members that use the wrapper must not be called after this.
		/// </summary>
		public void dispose()
		{
			removeEventListeners();
			_googleGames = null;
		}

		public bool isDisposed { get { return _googleGames == null; } }

		private void addEventListeners()
		{
			_googleGames.AddListener(GoogleGamesEvent.SIGN_IN_SUCCEEDED, onSignInSucceeded);
			_googleGames.AddListener(GoogleGamesEvent.SIGN_IN_FAILED, onSignInFailed);

			_googleGames.AddListener(GoogleGamesEvent.UNLOCK_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.AddListener(GoogleGamesEvent.UNLOCK_ACHIEVEMENT_FAILED, onAchievementEvent);
			_googleGames.AddListener(GoogleGamesEvent.INCREMENT_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.AddListener(GoogleGamesEvent.INCREMENT_ACHIEVEMENT_FAILED, onAchievementEvent);
			_googleGames.AddListener(GoogleGamesEvent.REVEAL_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.AddListener(GoogleGamesEvent.REVEAL_ACHIEVEMENT_FAILED, onAchievementEvent);

			_googleGames.AddListener(GoogleGamesEvent.ACHIEVEMENTS_VIEW_DISMISSED, onAchievementsViewDismissed);
            _googleGames.AddListener(GoogleGamesEvent.QUESTS_VIEW_DISMISSED, onQuestsViewDismissed);

			_googleGames.AddListener(GoogleGamesEvent.LOAD_ACHIEVEMENTS_SUCCEEDED, onLoadAchievementsSucceeded);
			// A failed achievements load also counts as a sign-in failure, so LOGGED_IN is never
			// dispatched without achievements.
			_googleGames.AddListener(GoogleGamesEvent.LOAD_ACHIEVEMENTS_FAILED, onSignInFailed);

			_googleGames.AddListener(GoogleGamesEvent.LOAD_QUESTS_SUCCEEDED, onLoadQuestsSucceeded);
			_googleGames.AddListener(GoogleGamesEvent.LOAD_QUESTS_FAILED, onLoadQuestsFailed);

			_googleGames.AddListener(GoogleGamesEvent.CLAIM_MILESTONE_SUCCEEDED, onClaimMilestoneSucceeded);
			_googleGames.AddListener(GoogleGamesEvent.CLAIM_MILESTONE_FAILED, onClaimMilestoneFailed);
			_googleGames.AddListener(GoogleGamesEvent.UPDATE_MILESTONE_SUCCEEDED, onUpdateMilestoneSucceeded);
			_googleGames.AddListener(GoogleGamesEvent.UPDATE_MILESTONE_FAILED, onUpdateMilestoneFailed);

			_googleGames.AddListener(GoogleGamesEvent.QUEST_COMPLETED, onQuestCompleted);

			eventDispatcher.AddListener(AccountManager.GET_PLAYER_STATS_SUCCESS, onPlayerStatsLoaded);
			
			eventDispatcher.AddListener("GameEvents_RESUMED", onGameResumed);
		}

		private void removeEventListeners()
		{
			_googleGames.RemoveListener(GoogleGamesEvent.SIGN_IN_SUCCEEDED, onSignInSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.SIGN_IN_FAILED, onSignInFailed);

			_googleGames.RemoveListener(GoogleGamesEvent.UNLOCK_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.UNLOCK_ACHIEVEMENT_FAILED, onAchievementEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.INCREMENT_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.INCREMENT_ACHIEVEMENT_FAILED, onAchievementEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.REVEAL_ACHIEVEMENT_SUCCEEDED, onAchievementEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.REVEAL_ACHIEVEMENT_FAILED, onAchievementEvent);

			_googleGames.RemoveListener(GoogleGamesEvent.ACHIEVEMENTS_VIEW_DISMISSED, onAchievementsViewDismissed);
            _googleGames.RemoveListener(GoogleGamesEvent.QUESTS_VIEW_DISMISSED, onQuestsViewDismissed);

            _googleGames.RemoveListener(GoogleGamesEvent.LOAD_ACHIEVEMENTS_SUCCEEDED, onLoadAchievementsSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_ACHIEVEMENTS_FAILED, onSignInFailed);

			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_QUESTS_SUCCEEDED, onLoadQuestsSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_QUESTS_FAILED, onLoadQuestsFailed);

			_googleGames.RemoveListener(GoogleGamesEvent.CLAIM_MILESTONE_SUCCEEDED, onClaimMilestoneSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.CLAIM_MILESTONE_FAILED, onClaimMilestoneFailed);
			_googleGames.RemoveListener(GoogleGamesEvent.UPDATE_MILESTONE_SUCCEEDED, onUpdateMilestoneSucceeded);
			_googleGames.RemoveListener(GoogleGamesEvent.UPDATE_MILESTONE_FAILED, onUpdateMilestoneFailed);

			_googleGames.RemoveListener(GoogleGamesEvent.QUEST_COMPLETED, onQuestCompleted);

			eventDispatcher.RemoveListener(AccountManager.GET_PLAYER_STATS_SUCCESS, onPlayerStatsLoaded);

			eventDispatcher.RemoveListener("GameEvents_RESUMED", onGameResumed);
		}
		
		/// <summary>
		/// A resume while the achievements view is flagged open is handled as a dismissal, so the
		/// flag is cleared and the delayed sign-in check still runs.
		/// </summary>
		private void onGameResumed(IEvent e)
		{
			if(_showingAchievements)
				onAchievementsViewDismissed(e);
		}


		private static void logErrorEvent(GoogleGamesEvent _event)
		{
		}


		/// <summary>
		/// A fresh sign-in takes the same load path as init does for an existing session.
		/// </summary>
		private void onSignInSucceeded(IEvent _event)
		{
			load();
		}

		/// <summary>
		/// The login-path token listeners are removed first. Otherwise a later token load started
		/// by refreshAccessToken would also land here and reload achievements and quests.
		/// </summary>
		private void onPostLoginLoadAuthTokenSucceeded(IEvent _event)
		{
			GoogleGamesEvent googleGamesEvent = _event as GoogleGamesEvent;

			removePostLoginLoadAuthTokenEventListeners();
			_accessToken = googleGamesEvent.token;

			// LOGGED_IN is dispatched only when this load succeeds; a failed achievements load is
			// handled as a sign-in failure.
			_googleGames.loadAchievements(); // this loads local player's achievements
			if(_killSwitchService.questsEnabled)
			{
				_googleGames.loadQuests(QuestFetchFlags.ALL);
			}

			// report login to gameplay
			eventDispatcher.Dispatch(AccountManager.REFRESH_TOKEN_SUCCEEDED);
		}

        /// <summary>
        /// Uses its own one-shot listeners, separate from the login path. It updates only the token
        /// and dispatches the REFRESH_ACCESS_TOKEN result; login state and achievements are
        /// untouched.
        /// </summary>
        public void refreshAccessToken()
        {
			_googleGames.AddListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_SUCCEEDED, onLoadAuthTokenEvent);
			_googleGames.AddListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_FAILED, onLoadAuthTokenEvent);

			_networkManager.onNetworkAvailableCall(delegate { _googleGames.loadAuthToken(); }); // this loads both the access token and the local player
        }

		/// <summary>
		/// Both listeners are removed before branching, so each refreshAccessToken call is handled
		/// once. Only the two registered types can arrive here.
		/// </summary>
		private void onLoadAuthTokenEvent(IEvent _event)
		{
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_SUCCEEDED, onLoadAuthTokenEvent);
			_googleGames.RemoveListener(GoogleGamesEvent.LOAD_AUTH_TOKEN_FAILED, onLoadAuthTokenEvent);

			GoogleGamesEvent googleGamesEvent = _event as GoogleGamesEvent;
            string eventType = googleGamesEvent.type as string;
			if(eventType.Equals(GoogleGamesEvent.LOAD_AUTH_TOKEN_FAILED))
			{ //failed to reload new Access Token from Google AuthToken
				eventDispatcher.Dispatch(GoogleGamesContextEvent.REFRESH_ACCESS_TOKEN_FAILED);
			}
			else if(eventType.Equals(GoogleGamesEvent.LOAD_AUTH_TOKEN_SUCCEEDED))
			{//succeeded in retrieving new Access Token from Google AuthToken
				_accessToken = googleGamesEvent.token;
				eventDispatcher.Dispatch(GoogleGamesContextEvent.REFRESH_ACCESS_TOKEN_SUCCESS);
			}
		}

		/// <summary>
		/// LOAD_COMPLETE is dispatched before LOGGED_IN. LOGGED_IN also ends the wait set up in
		/// internalInit.
		/// </summary>
		private void onLoadAchievementsSucceeded(IEvent _event)
		{
			eventDispatcher.Dispatch(GoogleGamesContextEvent.LOAD_COMPLETE);
			eventDispatcher.Dispatch(GoogleGamesContextEvent.LOGGED_IN);
		}

		/// <summary>
		/// Shared by SIGN_IN_FAILED, LOAD_AUTH_TOKEN_FAILED and LOAD_ACHIEVEMENTS_FAILED.
		/// LOG_IN_FAILED ends the init wait, and REFRESH_TOKEN_FAILED tells gameplay.
		/// </summary>
		private void onSignInFailed(IEvent _event)
		{
			GoogleGamesEvent googleGamesEvent = _event as GoogleGamesEvent;

			removePostLoginLoadAuthTokenEventListeners();

			logErrorEvent(googleGamesEvent);
			eventDispatcher.Dispatch(GoogleGamesContextEvent.LOG_IN_FAILED);

			// report login to gameplay
			eventDispatcher.Dispatch(AccountManager.REFRESH_TOKEN_FAILED);

			// re-socialize the achievement report if it fails from being viewed, there's no need to reattempt a server report
			if(_showingAchievements)
			{
				_showingAchievements = false;
				// Here checkSignIn runs at once, instead of after the delay used on a normal
				// dismissal.
				checkSignIn();
			}
		}

		public void logIn()
		{
			_googleGames.signIn(false);
		}

		/// <summary>
		/// The state is reset and LOGGED_OUT is dispatched at once, without waiting for any event
		/// from the wrapper.
		/// </summary>
		public void logOut()
		{
			_googleGames.signOut();
			_accessToken = null;
			_showingAchievements = false;
			_playerStatsLoaded = false;
			
			eventDispatcher.Dispatch(GoogleGamesContextEvent.LOGGED_OUT);
		}

		public bool isLoggedIn
		{
			// Asks the wrapper on every read rather than caching the answer, so it reflects
			// sign-outs made outside this class.
			get { return _googleGames.isSignedIn(); }
		}

		public bool isAvailable
		{
			get { return isLoggedIn; }
		}

		public LoginEndpointType endpointType
		{
			get { return LoginEndpointType.GOOGLE; }
		}

		public void showAchievements()
		{
			// The flag is set before the view opens, so a dismissal, resume or sign-in failure can
			// find and clear it.
			_showingAchievements = true;
			_googleGames.showAchievements();
		}
        
        public void showQuests()
        {
            _googleGames.showQuests();
        }

        public void showQuest(string questId)
        {
            _googleGames.showQuest(questId);
        }

		private void onAchievementsViewDismissed(IEvent _event)
		{
			_showingAchievements = false;
			// After a 2000 delay on TimerPlus, checkSignIn starts the logout flow if the wrapper
			// is no longer signed in.
			TimerPlus.startAlarm(2000,checkSignIn);
		}

        private void onQuestsViewDismissed(IEvent _event)
        {
        }

		/// <summary>
		/// Guards checkSignIn so that repeated checks during one logout flow dispatch
		/// START_LOGOUT_FLOW only once. onAuthDone resets it.
		/// </summary>
		private bool _isLoggingOut = false;

		private void checkSignIn()
		{
			if(!_googleGames.isSignedIn() && !_isLoggingOut)
			{
				_isLoggingOut = true;
				eventDispatcher.Dispatch(LoginEvent.START_LOGOUT_FLOW, new LoginEvent(LoginEvent.START_LOGOUT_FLOW, endpointType, null));
				eventDispatcher.AddListener("onAuthorizedHandler_complete", onAuthDone);
			}
		}

		private void onAuthDone()
		{
			_isLoggingOut = false;
			eventDispatcher.RemoveListener("onAuthorizedHandler_complete", onAuthDone);
		}

		public void unlockAchievement(string id)
		{
			_googleGames.unlockAchievement(id);
		}

		public void incrementAchievement(Achievement achievement, string id, uint progress)
		{
			_googleGames.incrementAchievement(achievement, id, progress);
		}

		/// <summary>
		/// Failures are passed to logErrorEvent and stop there. For a success, the event's
		/// achievementId is matched against the wrapper's loaded achievements; the loop does not
		/// break, so the last match wins. An event with an empty id stops early.
		/// </summary>
		private void onAchievementEvent(IEvent _event)
		{
			GoogleGamesEvent googleGamesEvent = _event as GoogleGamesEvent;
			string eventType = googleGamesEvent.type as string;
			switch(eventType)
			{
				case GoogleGamesEvent.UNLOCK_ACHIEVEMENT_FAILED:
				case GoogleGamesEvent.INCREMENT_ACHIEVEMENT_FAILED:
				case GoogleGamesEvent.REVEAL_ACHIEVEMENT_FAILED:
					logErrorEvent(googleGamesEvent);
					return;
				case GoogleGamesEvent.INCREMENT_ACHIEVEMENT_SUCCEEDED:
				case GoogleGamesEvent.REVEAL_ACHIEVEMENT_SUCCEEDED:
				case GoogleGamesEvent.UNLOCK_ACHIEVEMENT_SUCCEEDED:
					break;
			}

			IAchievement achievement = null;
			if(!String.IsNullOrEmpty(googleGamesEvent.achievementId))
			{ // from Google's loaded achievements
				foreach(IAchievement ach in _googleGames.getLoadedAchievements())
				{
					if(ach.id == googleGamesEvent.achievementId)
					{
						achievement = ach;
					}
				}
			}
			else return;

			// Only a completed entry triggers the unlock animation. For example, an increment
			// success whose loaded entry still has completed false dispatches nothing.
			if(achievement != null && achievement.completed)
			{ //unlocked achievement (not partial progress, not already unlocked)

				// show achievement animation
				eventDispatcher.Dispatch(AchievementsContextEvent.SERVICE_ACHIEVEMENT_UNLOCKED,
                    AchievementsContextEvent.achievementUnlockedEvent(achievement.id));
			}

		}

		private void onLoadQuestsSucceeded(IEvent _event)
		{
		}

		private void onLoadQuestsFailed(IEvent _event)
		{
		}

        public void claimMilestone(string questId, string milestoneId)
		{
			_googleGames.claimMilestone(questId, milestoneId);
		}

		private void onClaimMilestoneSucceeded(IEvent _event)
		{
		}

		private void onClaimMilestoneFailed(IEvent _event)
		{
		}

        public void incrementMilestone(string id, uint progress)
		{
			_googleGames.updateMilestone(id, progress);
		}

        /// <summary>
        /// Reloads all quests after a milestone update. Unlike onQuestCompleted and the post-login
        /// load, this path does not check questsEnabled.
        /// </summary>
        private void onUpdateMilestoneSucceeded(IEvent _event)
		{
			// reload to get newest state of quests
			_googleGames.loadQuests(QuestFetchFlags.ALL);
		}

		private void onUpdateMilestoneFailed(IEvent _event)
		{
		}

		private void onQuestCompleted(IEvent _event)
		{
			if(_killSwitchService.questsEnabled)
			{
				_googleGames.loadQuests(QuestFetchFlags.ALL);
			}
		}

        // IAccountService
		public string accessToken { get { return _accessToken; } }
        /// <summary>
        /// The getter asks the wrapper each time; the setter discards its value.
        /// </summary>
        public string accountId
        {
            get { return _googleGames.getCurrentPlayerId(); }
            set { }
        }

        /// <summary>
        /// Besides setting the flag, it asks the quests side to filter failed quests, but only
        /// while questsEnabled is true.
        /// </summary>
        public void onPlayerStatsLoaded(IEvent _event)
        {
            _playerStatsLoaded = true;
            if (_killSwitchService.questsEnabled)
            {
                eventDispatcher.Dispatch(new QuestEvent("QuestEvent_FILTER_FAILED_QUESTS", null));
            }
        }
        
        public bool isGooglePlusSupported
        {
            get {
                return true;
            }
        }
	}
}
