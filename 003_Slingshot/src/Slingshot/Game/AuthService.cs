/*
 * Runs the player's sign-in against the game server and keeps the session alive. beginAuth picks
 * Google, Facebook or anonymous login and dispatches a REST command event; when the kill switch
 * turns server auth off and a stored token exists, it reuses that token instead.
 * onAuthFlowSuccessHandler records the returned player id and passes the returned code to an
 * Authorize request. onAuthorizedWithToken stores the session token and schedules a refresh alarm
 * at three quarters of the session length. _authState tracks which request is in flight, and the
 * success and failure handlers branch on it. reauthenticate attaches one-shot callbacks to two
 * signals; succeedReauthentication or failReauthentication fires one of them and clears the other.
 */
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using Slingshot.Save;
using Slingshot.Game.PushNotification;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Social;
using calvetra.velvet.auth;
using Lanmefen.Util;
using Lanmefen.Logging;
using Slingshot.GoogleServices;

namespace Slingshot.Game
{
	public class AuthService
	{
		/// <summary>
		/// Fraction of the session lifetime after which the refresh alarm fires; e.g. a 7,200,000
		/// ms session refreshes after 5,400,000 ms.
		/// </summary>
		private const double PERCENTAGE_SESSION_LENGTH_TO_REFRESH = .75;

		/// <summary>
		/// Persistent key whose empty value marks an install that has not yet sent its
		/// after-install analytics event.
		/// </summary>
		public const string FIRST_INSTALL = "FIRST_INSTALL";
		/// <summary>
		/// PlayerPrefs key holding the last player id that was registered for push notifications.
		/// </summary>
		private const string TNT_ID = "TNTD_ID";

		private Slingshot.Core.TimerPlus _timer;
		/// <summary>
		/// Set while a deferred beginAuth waits on saveDone, so the retry goes ahead instead of
		/// deferring again; cleared once a request or token reuse proceeds.
		/// </summary>
		private bool _waitingForSave = false;
		private IFacebookService _facebookService;
		private KillSwitchService _killSwitchService;
		private DeviceIdService _deviceIdService;
		private TntId _tntId;
		private AuthStates _authState;
		private Signal _authSucceeded;
		private Signal _authFailed;

		private bool _isAuthenticated = false;

		/// <summary>
		/// Records whether the current attempt is a refresh; onFailure reads it to choose between a
		/// re-login request and a failure event.
		/// </summary>
		public bool _isRefreshingSession = false;

		/// <summary>
		/// Counts auth requests dispatched since the last success; succeedReauthentication resets
		/// it to zero.
		/// </summary>
		private uint _authAttemptsSinceLastAuth = 0;

		/// <summary>
		/// Session length in milliseconds, taken either from the server's expiry in hours or from
		/// the fixed two-hour value used for token reuse.
		/// </summary>
		private uint _sessionExpiryInMillis;
		/// <summary>
		/// Delay for the refresh alarm; it stays zero until onSessionInit runs, and startAuthIn
		/// ignores zero, so no alarm is set before the first session.
		/// </summary>
		private ulong _refreshTimeMillis;
		private ulong _sessionStartTimeStamp;

		private AnonAuthSecret _anonSecret;
		private SessionTokenPersistence _sessionTokenPersistence;

		private AuthPersistentExternalLoginFlags _externalLoginFlags;
		private LoginModel _loginModel;

		public AuthService(Slingshot.Save.SaveService saveService, IFacebookService facebookService, AnonAuthSecret anonSecret,
		                   SessionTokenPersistence sessionTokenPersistence, KillSwitchService killSwitchService, DeviceIdService deviceIdService,
		                   AuthPersistentExternalLoginFlags externalLoginFlags, TntId tntId, LoginModel loginModel)
		{
			// The save service arrives through the constructor rather than by injection;
			// isSaveInProgress still tolerates a null service.
			_saveService = saveService;
			_facebookService = facebookService;
			_tntId = tntId;

			_isAuthenticated = false;
			_authSucceeded   = new Signal ();
			_authFailed      = new Signal ();

			_anonSecret = anonSecret;
			_sessionTokenPersistence = sessionTokenPersistence;
			_externalLoginFlags = externalLoginFlags;
			_killSwitchService = killSwitchService;
			_deviceIdService = deviceIdService;
			_loginModel = loginModel;
			
			GoogleGamesFlags.Instance.SetWasGoogleLoggedInFlag (externalLoginFlags);
		}

		[Inject]
		public AnalyticsService     _analyticsService           { get; set; }

		[Inject]
		public PushService          _pushService                { get; set; }
		
		[Inject]
		public LoadingWatchdog _loadingWatchDog { get; set;}
		
		public SaveService          _saveService                { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher     dispatcher                  { get; set; }

		public string anonymousSecret
		{
			get { return _anonSecret.value; }
		}
		
		public bool isAuthenticated
		{
			get { return _isAuthenticated; }
		}
		
		public string tntId
		{
			get { return _tntId.value; }
		}
		
		public string sessionToken
		{
			get { return _sessionTokenPersistence.value; }
		}
		
		public AuthStates state
		{
			get { return _authState; }
		}

		private void onResetTntId()
		{
			_anonSecret.value = null;
		}
		
		private void resetTimer()
		{
			// Restarts the refresh alarm with the current refresh delay, replacing any alarm
			// already running.
			startAuthIn(this._refreshTimeMillis);
		}
		
		private void startAuthIn(ulong delayInMilliseconds)
		{
			// The delay is unsigned, so only zero returns early, and in that case any existing
			// alarm is left untouched.
			if(delayInMilliseconds <= 0)
				return;
			
			if(_timer != null)
			{
				// Stopping the old alarm keeps at most one pending refresh.
				_timer.stop();
			}
			
			_timer = TimerPlus.startAlarm((float)delayInMilliseconds, new Action(refreshAuthSession));
		}
		
		private void refreshAuthSession()
		{
			beginAuth(true);
		}

		/// <summary>
		/// Starts one auth attempt. It returns false only when it postpones itself until the
		/// current save finishes; the real outcome arrives later through the handlers.
		/// </summary>
		public bool beginAuth(bool isRefreshingSession = false, bool facebookLogout = false)
		{
			_loadingWatchDog.appendLog("AuthService::beginAuth");

			// A new call while a provider request is still pending is reported as an analytics
			// error, but the new attempt still goes ahead.
			if(_authState == AuthStates.REQUESTING_GOOGLE_AUTH ||
			   _authState == AuthStates.REQUESTING_FACEBOOK_AUTH||
			   _authState == AuthStates.REQUESTING_ANON_AUTH)
			{
				List<string> parameterNames =  new List<string>();
				parameterNames.Add("timestamp");
				_analyticsService.submitEventWithAutoParameters("error_unexpected_begin_auth", parameterNames);
			}

			// Moves the next periodic refresh a full refresh delay away; before any session exists
			// the delay is zero and nothing is scheduled.
			resetTimer();
			_isRefreshingSession = isRefreshingSession;

			if(BuildGlobalProperties.isDevelopment)
			{
				// Development builds listen for resetTntId, which clears the stored anonymous
				// secret.
				dispatcher.AddListener("resetTntId", onResetTntId);
			}

			// A save in progress postpones auth: the alarm stops and a one-shot saveDone listener
			// reruns the same kind of attempt. If a retry is already waiting, this check is
			// skipped and auth proceeds even while a save runs.
			if(isSaveInProgress() && !_waitingForSave)
			{
				if(_timer != null)
				{
					_timer.stop();
				}
				_waitingForSave = true;
				Action beginAuthDelegate = _isRefreshingSession ? new Action(refreshAuthSession) : delegate() { beginAuth(); };
				_saveService.saveDone.AddOnce(beginAuthDelegate);
				return false;
			}

			// With server auth switched off and a stored token present, the token is reused with a
			// fixed two-hour lifetime, so the refresh alarm is set for 90 minutes.
			if(!_killSwitchService.tntAuthEnabled && sessionToken != null)
			{
				_waitingForSave = false;
				this._sessionExpiryInMillis = 7200000; //2 hours

				this.onAuthorizedWithToken(sessionToken);
			}
			else
			{
				// Providers whose persisted login flag is off are signed out before an endpoint is
				// chosen.
				if(_facebookService.isLoggedIn && !_externalLoginFlags.isEndpointEnabled(LoginEndpointType.FACEBOOK))
				{
					_facebookService.logOut();
				}
				
				//Log out of Google too
				if(_loginModel.isEndpointLoggedIn(LoginEndpointType.GOOGLE) && !_externalLoginFlags.isEndpointEnabled(LoginEndpointType.GOOGLE))
				{
					IEvent loginEvent = new GoogleGamesContextEvent("GoogleContextEvent_LOG_OUT", null);
					dispatcher.Dispatch(loginEvent);
				}

				String eventName = "TnTOAuth";
				RestServiceCommandEvent authCommandEvent;
				// Endpoint priority is Google if it is logged in or flagged. Facebook comes next
				// unless facebookLogout is set, and both sides of the || carry that check.
				// Otherwise anonymous login runs and clears all external login flags.
				if(_loginModel.isEndpointLoggedIn(LoginEndpointType.GOOGLE) || _externalLoginFlags.isEndpointEnabled(LoginEndpointType.GOOGLE))
				{
					_authState = AuthStates.REQUESTING_GOOGLE_AUTH;
					eventName = "TnTOAuthGoogle";
					authCommandEvent = new RestServiceCommandEvent(eventName, null, onTntOAuthSuccess, onFailure);
				}
				else if(_loginModel.isEndpointLoggedIn(LoginEndpointType.FACEBOOK) && !facebookLogout || _externalLoginFlags.isEndpointEnabled(LoginEndpointType.FACEBOOK) && !facebookLogout)
				{
					// Facebook auth first copies the current user id and requests the player's
					// Facebook data.
					_facebookService.accountId = FB.UserId;
					dispatcher.Dispatch("FacebookEvents_GetPlayerDataRequest");
					_authState = AuthStates.REQUESTING_FACEBOOK_AUTH;
					eventName = "TnTFacebookOAuth";
					authCommandEvent = new RestServiceCommandEvent(eventName, null, onTntOAuthSuccess, onFailure);
				}
				else
				{
					_externalLoginFlags.clear();
					_authState = AuthStates.REQUESTING_ANON_AUTH;
					eventName = "TnTOAuth";
					authCommandEvent = new RestServiceCommandEvent(eventName, null, onTntOAuthSuccess, onFailure);
				}

				_waitingForSave = false;
				_authAttemptsSinceLastAuth++;

				_loadingWatchDog.appendLog("AuthService::dispatching " + eventName);
				// The command event carries the success and failure callbacks; failures land in
				// onFailure, which branches on the state set above.
				dispatcher.Dispatch(eventName, authCommandEvent);
			}
			
			return true;
		}

		private void onAuthorized(IEvent results)
		{
		}
		
		private void onTntOAuthSuccess(IEvent results)
		{

		}

		public void onAuthorizedHandler(IEvent results_)
		{
			DataEvent results = results_ as DataEvent;
			RequestData requestData = results.data as RequestData;
			AuthResponse authResponse = requestData.parsedResponse as AuthResponse;

			// Server expiry is given in hours; e.g. 2 becomes 2 * 60 * 60 * 1000 = 7,200,000 ms.
			this._sessionExpiryInMillis = authResponse.tokenExpiry * 60 * 60 * 1000;

			this.onAuthorizedWithToken(authResponse.sessionToken);
			dispatcher.Dispatch("onAuthorizedHandler_complete");
		}

		public void onAuthFlowSuccessHandler(IEvent results_)
		{
			DataEvent results = results_ as DataEvent;
			RequestData requestData = results.data as RequestData;
			// The parsed response is turned back into a string and deserialized as a JSON object.
			// tntId and code are read from it, and anonymousSecret too for anonymous auth.
			Dictionary<string, System.Object> deserializedObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, System.Object>>(Convert.ToString(requestData.parsedResponse));
			DataEvent dataEvent = null;
			string dataEventName = string.Empty;

			string tntIdValue = deserializedObject["tntId"] as string;
			_loadingWatchDog.appendLog("AuthService::onAuthFlowSuccessHandler TNT:" + tntIdValue);

			if(BuildGlobalProperties.isDevelopment)
			{
				Loom.QueueOnMainThread( () => {
					CheatManager.Instance.TnTID = tntIdValue;
				});
			}

			// A different player id clears the authenticated flag, so onAuthorizedWithToken reruns
			// session setup and announces the new player.
			if (_tntId.value != tntIdValue)
			{
				_isAuthenticated = false;
			}
			_tntId.value = tntIdValue;
			
			string tntIdGot = UnityEngine.PlayerPrefs.GetString(TNT_ID, string.Empty);
			
			// Push registration happens only when no id is stored locally or the stored one
			// differs.
			if (string.IsNullOrEmpty(tntIdGot) || !tntIdValue.Equals(tntIdGot))
			{
				UnityEngine.PlayerPrefs.SetString(TNT_ID, _tntId.value);
				_pushService.register(_tntId.value);
			}

			dispatcher.Dispatch("VideoAdServiceEventsSetup");

			List<string> parameterNames = new List<string>();
			parameterNames.Add("timestamp");


			// The state set in beginAuth decides which success event goes out; any other state
			// only logs and reports an analytics error, and no event is sent.
			switch(_authState)
			{
			case AuthStates.REQUESTING_ANON_AUTH:
				// Only anonymous auth returns a secret; it is persisted and exposed through
				// anonymousSecret.
				_anonSecret.value = deserializedObject["anonymousSecret"] as string;
				_loadingWatchDog.appendLog("AuthService::onAuthFlowSuccessHandler TNT Anon Secret received");
				dataEventName = "TntAuthAnonSuccess";
				dataEvent = new DataEvent("TntAuthAnonSuccess", false, results);
				break;
			case AuthStates.REQUESTING_FACEBOOK_AUTH:
				dataEventName = "TntAuthFacebookSuccess";
				dataEvent = new DataEvent("TntAuthFacebookSuccess", false, results);
				callUserInfoAnalyticEndpoint(); //Lets Kontagent know what the user gender is for his fb account
				break;
			case AuthStates.REQUESTING_GOOGLE_AUTH:
				dataEventName = "TntAuthGoogleSuccess";
				dataEvent = new DataEvent("TntAuthGoogleSuccess", false, results);
				break;
			case AuthStates.UNAUTH:
				Logger.LogError(LogGroups.Gameplay, "AuthStates.UNAUTH found on onAuthFlowSuccessHandler");
				_analyticsService.submitEventWithAutoParameters("error_unexpected_unauth", parameterNames);
				break;
			case AuthStates.REQUESTING_AUTHORIZATION:
				_analyticsService.submitEventWithAutoParameters("error_unexpected_requesting_authorization", parameterNames);
				Logger.LogError(LogGroups.Gameplay, "AuthStates.REQUESTING_AUTHORIZATION found on onTntOAuthSuccess");
				break;
			case AuthStates.AUTHORIZED:
				_analyticsService.submitEventWithAutoParameters("error_unexpected_authorized", parameterNames);
				Logger.LogError(LogGroups.Gameplay, "AuthStates.AUTHORIZED found on onAuthFlowSuccessHandler");
				break;
			default:
				Logger.LogError(LogGroups.Gameplay, "Unknown auth state: {0}", _authState.ToString());
				break;
			}

			if(dataEvent != null)
			{
				dispatcher.Dispatch(dataEventName, dataEvent);
			}

			// Whatever the state, the returned code is passed on to the Authorize request.
			requestAuthorization(deserializedObject["code"] as string);
		}

		/// <summary>
		/// Requests the player's own Facebook node; onGraphRequestComplete reports gender and
		/// locale from it.
		/// </summary>
		void callUserInfoAnalyticEndpoint()
		{
			dispatcher.AddListener("FacebookEvents_FacebookGetNodeDataComplete", onGraphRequestComplete);

			IEvent nodeDataRequest = new DataEvent("FacebookEvents_FacebookGetNodeDataRequest", false, 
			                                       new Dictionary<string, object>() { {"node", "me"} });

			dispatcher.Dispatch(nodeDataRequest);
		}

		void onGraphRequestComplete(IEvent dataEvent)
		{
			// The listener removes itself, so each request is reported once.
			dispatcher.RemoveListener("FacebookEvents_FacebookGetNodeDataComplete", onGraphRequestComplete);

			System.Object user = dataEvent.data;
			List<AnalyticsData> analyticsData = new List<AnalyticsData>();
			// The user data is read by reflection, and a missing gender or locale property leaves
			// that entry out. Gender maps female to f, male to m, and anything else, including
			// null, to u.
			var genderData = user.GetType().GetProperty ("gender");
			if (genderData != null)
			{
				var getGender = (string)genderData.GetValue(user, null);
				string gender = (getGender == "female") ? "f" : (getGender == "male") ? "m" : "u";
				AnalyticsData genderAnalyticData = new AnalyticsData(gender, "gender");
				analyticsData.Add(genderAnalyticData);
			}

			var localeData = user.GetType().GetProperty ("locale");
			if (localeData != null)
			{
				var getLocale = (string)localeData.GetValue(user, null);
				// Locale values AR and LA are not reported.
				if (getLocale != "AR" && getLocale != "LA")
				{
					AnalyticsData localeAnalyticData = new AnalyticsData(getLocale, "locale");
					analyticsData.Add(localeAnalyticData);
				}
			}
			

			_analyticsService.submitEvent("kontagent_user_info", analyticsData);
		}

		/// <summary>
		/// Second step of the flow: switches to REQUESTING_AUTHORIZATION and sends the code with
		/// the player and device ids under the key authRequest.
		/// </summary>
		private void requestAuthorization(string accessCode)
		{
			_loadingWatchDog.appendLog("AuthService::requestAuthorization");
			
			_authState = AuthStates.REQUESTING_AUTHORIZATION;
			
			AuthRequest request = new AuthRequest();
			request.accessCode = accessCode;
			request.tntId = _tntId.value;
			request.deviceId = _deviceIdService.deviceId;

			Dictionary<string, AuthRequest> requestParams = new Dictionary<string, AuthRequest>();
			requestParams.Add("authRequest", request);

			IEvent authEvent = new RestServiceCommandEvent("Authorize", requestParams, onAuthorized, onFailure);
			dispatcher.Dispatch ("Authorize", authEvent);
		}
		
		/// <summary>
		/// Final step for every path, including token reuse: persists the token and marks the state
		/// authorized.
		/// </summary>
		private void onAuthorizedWithToken(string sessionToken)
		{
			_sessionTokenPersistence.value = sessionToken;
			
			_authState = AuthStates.AUTHORIZED;
			
			// Session setup runs only when not yet authenticated, that is, on the first login or
			// after the player id changes. AuthEvent_AUTHENTICATED listeners run before the flag
			// is set, so they still read isAuthenticated as false.
			if(!isAuthenticated)
			{
				// Callers set _sessionExpiryInMillis before this point, because the refresh delay
				// is derived from it.
				onSessionInit();
				Dictionary<string, string> authEventProperties = new Dictionary<string, string>()
				{
					{"tntId", _tntId.value},
					{"sessionToken", _sessionTokenPersistence.value}
				};
				IEvent authEvent = new AuthEvent("AuthEvent_AUTHENTICATED", authEventProperties);
				
				dispatcher.Dispatch("AuthEvent_AUTHENTICATED", authEvent);

				this._isAuthenticated = true;

				PersistentKeyStringValue firstInstall = new PersistentKeyStringValue(FIRST_INSTALL);
				// Storing any value marks the install, so later sessions skip the after-install
				// event.
				if (string.IsNullOrEmpty(firstInstall.value))
				{
					List<string> parameterNames =  new List<string>();
					parameterNames.Add("level");
					_analyticsService.submitEventWithAutoParameters("appstart_afterinstall", parameterNames);
					firstInstall.value = new System.DateTime().ToString();
				}	

			List<string> parameterNamesTwo =  new List<string>();
			parameterNamesTwo.Add("xp"); 
			parameterNamesTwo.Add("level"); 
			parameterNamesTwo.Add("coins"); 
			parameterNamesTwo.Add("diamonds"); 
			_analyticsService.submitEventWithAutoParameters("session_start", parameterNamesTwo);
			_analyticsService.submitEventWithAutoParameters("app_session_start", parameterNamesTwo);

				sessionStartTimeStamp = (ulong)Singleton<ServerTime>.Instance.GetCurrentEpochTimeInMilliSecs();

			}

			// Success listeners fire for every token, including refreshes, and pending failure
			// callbacks are discarded.
			succeedReauthentication();
		}
		
		/// <summary>
		/// Reports the failure for the provider stage in flight; refresh failures for Facebook or
		/// Google request reauthorization instead. A failure during the Authorize step sends no
		/// event here, but every path ends in failReauthentication.
		/// </summary>
		public void onFailure(IEvent error)
		{
			switch(_authState)
			{
				case AuthStates.REQUESTING_ANON_AUTH:
					dispatcher.Dispatch(new DataEvent("TntAuthAnonFail", false, error));
					break;
				case AuthStates.REQUESTING_FACEBOOK_AUTH:
					if(_isRefreshingSession)
					{
						dispatcher.Dispatch(new LoginEvent("LoginEvent_REAUTHORIZE", LoginEndpointType.FACEBOOK, null));
					}
					else
					{
						dispatcher.Dispatch(new DataEvent("TntAuthFacebookFailure", false, error));
					}
					break;
				case AuthStates.REQUESTING_GOOGLE_AUTH:
					if (_isRefreshingSession)
					{
						dispatcher.Dispatch("LoginEvent_REAUTHORIZE", new LoginEvent("LoginEvent_REAUTHORIZE", LoginEndpointType.GOOGLE, null));
					}
					else
					{
						dispatcher.Dispatch("TntAuthGoogleFailure", new DataEvent("TntAuthGoogleFailure", false, error));
					}
					break;
			}
			
			failReauthentication();
		}
		
		private bool isSaveInProgress()
		{
			return (_saveService != null) && _saveService.isSaveInProgress;
		}

		private void onSessionInit()
		{
			// E.g. 7,200,000 ms * 0.75 = 5,400,000 ms; the double product is truncated to whole
			// milliseconds.
			_refreshTimeMillis = (ulong)(_sessionExpiryInMillis * PERCENTAGE_SESSION_LENGTH_TO_REFRESH);
			resetTimer();
		}
	
		public void reauthenticate(Action onReauthenticationSucceeded, Action onReauthenticationFailed)
		{
			// Callbacks are registered before the pending check, so a caller arriving mid-attempt
			// receives that attempt's result.
			addReauthenticationListeners(onReauthenticationSucceeded, onReauthenticationFailed);
			
			if(isAuthenticationPending)
			{
				return;
			}

			_loadingWatchDog.appendLog("AuthService::reauthenticate");
			
			bool beginningAuthentication = beginAuth(true);

			// A start deferred by a save counts as a failure right away, even though the deferred
			// attempt still runs after saveDone.
			if(!beginningAuthentication)
			{
				failReauthentication();
			}
		}
		
		private void succeedReauthentication()
		{
			_authAttemptsSinceLastAuth = 0;
			
			_authSucceeded.Dispatch();
			// Clearing the failure signal keeps the failure callbacks paired with these successes
			// from firing later.
			_authFailed.RemoveAllListeners();
		}
		
		private void failReauthentication()
		{
			// Setting UNAUTH ends the pending state before listeners are notified.
			_authState = AuthStates.UNAUTH;

			_authFailed.Dispatch();
			_authSucceeded.RemoveAllListeners();
		}

		/// <summary>
		/// Lets other code set the state directly; onFailure and onAuthFlowSuccessHandler branch on
		/// whatever is set here.
		/// </summary>
		public void setGoogleOAuthState()
		{
			_authState = AuthStates.REQUESTING_GOOGLE_AUTH;
		}
		
		public void setFailedAuthState()
		{
			_authState = AuthStates.UNAUTH;
		}

		private void addReauthenticationListeners(Action onReauthenticationSucceeded, Action onReauthenticationFailed)
		{
			_authSucceeded.AddOnce(onReauthenticationSucceeded);
			_authFailed.AddOnce(onReauthenticationFailed);
		}
		
		public bool isAuthenticationPending
		{
			get
			{
				return state.isPending();
			}
		}
		
		public uint authAttemptsSinceLastAuth
		{
			get
			{
				return _authAttemptsSinceLastAuth;
			}
		}

		public ulong sessionStartTimeStamp
		{
			get
			{
				return _sessionStartTimeStamp;
			}
			set
			{
				_sessionStartTimeStamp = value;
			}
		}
	}
}
