using System.Collections.Generic;

using Newtonsoft.Json;

using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using UnityEngine.SocialPlatforms;
using Slingshot.Game;
using GooglePlayGames.BasicApi;

namespace Slingshot.GoogleServices
{
	/// <summary>
	/// Contains all the methods to create the Google service via some static methods
	/// </summary>
	public class VelvetGoogleGames : EventDispatcher, IVelvetGoogleGames
	{
		private static VelvetGoogleGames _instance;

		private string _userID;
		private bool _isConnecting;

		private IAchievement[] _achievements;

		private IEventDispatcher _eventDispatcher;
		private string _googleAppID = "default";

		/// <summary>
		/// Create a new instance. The parameters are the AppID and the event dispatcher used for the auth token server request.
		/// </summary>
		public VelvetGoogleGames (string googleAppID, IEventDispatcher eventDispatcher)
		{
			_googleAppID = googleAppID;
			_eventDispatcher = eventDispatcher;

			// The constructor is the only place that activates the Play Games platform, and a
			// second instance throws, so activation happens once per process.
			if (_instance == null)
			{
				GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
				GooglePlayGames.PlayGamesPlatform.Activate ();
				_instance = this;
			}
			else
			{
				throw new System.Exception("This is a singleton; use the .games static property instead. Do not call the constructor directly.");
			}
		}

		public static bool isSupported ()
		{
			return true;
		}

		/// <summary>
		/// Get the global instance of the VelvetGoogleGames class. Remember to call .create() before using this.
		/// </summary>
		public static IVelvetGoogleGames games
		{
			get
			{
				if (_instance == null)
				{
					throw new System.Exception("ERROR - You need to call create() first!");
				}

				return _instance;
			}
		}

		/// <summary>
		/// Create the Google instance. The parameters are the AppID and the event dispatcher used for the auth token server request.
		/// </summary>
		public static IVelvetGoogleGames create (string googleAppID, IEventDispatcher eventDispatcher)
		{
			if (!isSupported ())
			{
				throw new System.Exception("VelvetGoogleGames is not supported for this OS.");
			}

			// The constructor stores itself in _instance; the returned object is that same
			// instance.
			new VelvetGoogleGames(googleAppID, eventDispatcher);

			return _instance;
		}

		/// <summary>
		/// Sign in the user, and sign a previously logged in used back in to Google. Dispatches errors so you should check for those events (SIGN_IN_SUCCEEDED/SIGN_IN_FAILED).
		/// </summary>
		public void signIn (bool silent)
		{
			if (isSignedIn ())
			{
				// Already authenticated: report success at once, without going through
				// Authenticate.
				_userID = UnityEngine.Social.localUser.id;
				Dispatch ("SIGN_IN_SUCCEEDED", (new GoogleGamesEvent ("SIGN_IN_SUCCEEDED")));
			}
			else
			{
				// Cleared in the Authenticate callback, so isConnecting() stays true until the
				// platform answers, success or not.
				_isConnecting = true;

				GooglePlayGames.PlayGamesPlatform.Instance.Authenticate ((bool success) =>
					{
						if (success) {
							_userID = UnityEngine.Social.localUser.id;
							Dispatch ("SIGN_IN_SUCCEEDED", (new GoogleGamesEvent ("SIGN_IN_SUCCEEDED")));
						} else {
							Dispatch ("SIGN_IN_FAILED", (new GoogleGamesEvent ("SIGN_IN_FAILED")));
						}

						_isConnecting = false;
		         	}, silent);
			}
		}

		/// <summary>
		/// Check if the user is signed in
		/// </summary>
		public bool isSignedIn ()
		{
			return GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated();
		}

		/// <summary>
		/// Sign out from Google.
		/// </summary>
		public void signOut ()
		{
			GooglePlayGames.PlayGamesPlatform.Instance.SignOut ();

			_userID = null;
			_isConnecting = false;
		}

		/// <summary>
		/// Returns if we are connecting the user to Google
		/// </summary>
		public bool isConnecting ()
		{
			return _isConnecting;
		}

		/// <summary>
		/// This method always returns true as this plugin doesn't have the requirement to load the Google+ app.
		/// </summary>
		public bool isGooglePlusAppInstalled ()
		{
			// This is not needed for this plugin
			return true;
		}

		/// <summary>
		/// Gets the current player id
		/// </summary>
		public string getCurrentPlayerId ()
		{
			return GooglePlayGames.PlayGamesPlatform.Instance.GetUserId ();
		}

		/// <summary>
		/// Load a list of achievements for the signed in user. Dispatches error so you should check for the LOAD_ACHIEVEMENTS_SUCCEEDED/LOAD_ACHIEVEMENTS_FAILED events.
		/// </summary>
		public void loadAchievements()
		{
			GooglePlayGames.PlayGamesPlatform.Instance.LoadAchievements((IAchievement[] achievements) => {
				_achievements = achievements;

				// A null array is treated as failure; an empty array still counts as success.
				if (_achievements != null) {
					// Unlike the other events, success carries no GoogleGamesEvent payload, so
					// listeners must not read event data here.
					Dispatch ("LOAD_ACHIEVEMENTS_SUCCEEDED", null);
				} else {
					Dispatch ("LOAD_ACHIEVEMENTS_FAILED", (new GoogleGamesEvent ("LOAD_ACHIEVEMENTS_FAILED")));
				}
			});
		}

		/// <summary>
		/// Returns the loaded achievements. You need to call loadAchievements first and wait for the LOAD_ACHIEVEMENTS_SUCCEEDED event.
		/// </summary>
		public IAchievement[] getLoadedAchievements()
		{
			return _achievements;
		}

		/// <summary>
		/// Show the Achievements native view. Dispatches event when the view has been dismissed (ACHIEVEMENTS_VIEW_DISMISSED).
		/// </summary>
		public void showAchievements()
		{			
			GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI((UIStatus result) => {
				Dispatch ("ACHIEVEMENTS_VIEW_DISMISSED", (new GoogleGamesEvent ("ACHIEVEMENTS_VIEW_DISMISSED")));
			});
		}

		/// <summary>
		/// Incrementing achievements is not supported here; this always dispatches INCREMENT_ACHIEVEMENT_FAILED.
		/// </summary>
		public void incrementAchievement(calvetra.cascade.proto.Achievement achievement, string achievementId, uint steps)
		{
			// Always fails, and tags the event with the achievement id so listeners can tell which
			// request was refused.
			Dispatch ("INCREMENT_ACHIEVEMENT_FAILED", (new GoogleGamesEvent ("INCREMENT_ACHIEVEMENT_FAILED")).setAchievementId (achievementId));
		}

		/// <summary>
		/// Mark the ahieve. in the iOS version, this post progress to GameCenter to perform the final switch from hidden to shown in the UI.
		/// In the Android version, this is empty, because the parameter is not used here.
		/// </summary>
		public void revealAchievement(string achievementId)
		{
		}

		/// <summary>
		/// Not used in this version.
		/// </summary>
		public void unlockAchievement(string achievementId)
		{
		}

		/// <summary>
		/// Null or empty tokens become LOAD_AUTH_TOKEN_FAILED, so listeners only ever see success
		/// with a non-empty token.
		/// </summary>
		private bool checkAuthTokenAndDispatchStatus(string token)
		{
			if (string.IsNullOrEmpty(token))
			{
				onAuthTokenFailure(null);
				return false;
			}
			else
			{
				GoogleGamesEvent eventData = new GoogleGamesEvent("LOAD_AUTH_TOKEN_SUCCEEDED");
				eventData.token = token;
				Dispatch("LOAD_AUTH_TOKEN_SUCCEEDED", eventData);
				return true;
			}
		}

		/// <summary>
		/// Load the auth token for the current player that can be used to verify the user from your own server. The server auth code is sent to the backend to exchange it for the token.
		/// </summary>
		public void loadAuthToken()
		{
			// Two steps: the platform gives a one-time server auth code, then the backend command
			// "GetGoogleAuthToken" trades it for the access token.
			GooglePlayGames.PlayGamesPlatform.Instance.GetServerAuthCode((CommonStatusCodes status, string serverAuthCode) => {
				if (status == CommonStatusCodes.Success)
				{
					Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
					dataDictionary.Add("code", serverAuthCode);
					// Goes through the injected dispatcher, not this object's own, so the REST
					// command binding on that dispatcher handles it; results come back through the
					// two callbacks.
					_eventDispatcher.Dispatch("GetGoogleAuthToken", 
						new RestServiceCommandEvent("GetGoogleAuthToken", 
							dataDictionary,
							onAuthTokenSuccess,
							onAuthTokenFailure));
				}
				else
				{
					onAuthTokenFailure(null);
				}
			});
		}

		void onAuthTokenSuccess(IEvent response)
		{
			RequestData requestData = response.data as RequestData;
			// The parsed response is turned back into a string and read as a JSON object; a
			// missing "access_token" key, or a value that is not a string, reaches the check as
			// null and is reported as failure.
			Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(System.Convert.ToString(requestData.parsedResponse));
			object accessToken = null;
			if (data != null)
			{
				data.TryGetValue("access_token", out accessToken);
			}
			checkAuthTokenAndDispatchStatus(accessToken as string);
		}

		void onAuthTokenFailure(IEvent response)
		{
			Dispatch("LOAD_AUTH_TOKEN_FAILED", (new GoogleGamesEvent("LOAD_AUTH_TOKEN_FAILED")));
		}

		/// <summary>
		/// Quests are not supported in this version.
		/// </summary>
		public void loadQuests(int questFlags)
		{
		}

		/// <summary>
		/// Quests are not supported in this version.
		/// </summary>
		public void showQuests()
		{
		}

		/// <summary>
		/// Quests are not supported in this version.
		/// </summary>
		public void showQuest(string questId)
		{
		}

		private void onQuestUI(Dictionary<string, object> response)
		{
		}

		/// <summary>
		/// Quests are not supported in this version.
		/// </summary>
		public void claimMilestone(string questId, string milestoneId)
		{
		}

		/// <summary>
		/// Quests are not supported in this version.
		/// </summary>
		public void updateMilestone(string eventId, uint numSteps)
		{
		}

		/// <summary>
		/// Try to sign in without user interaction.
		/// </summary>
		public void attemptAutoSignIn()
		{
			// Silent mode asks the platform not to show sign-in UI; failure still dispatches
			// SIGN_IN_FAILED.
			signIn(true);
		}
	}
}
