// Stands in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform, GameInfo, BasicApi status enums).
// There is no Google account here: sign-in fails unless a test's own call to SetTestAccount names one.
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success, SignInRequired, InternalError }

    public enum UIStatus { Valid, NotAuthorized, InternalError }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    /// <summary>The game's ids with Google, set from the build config.</summary>
    public static class GameInfo
    {
        public static string ApplicationId;
        public static string IosClientId;
        public static string WebClientId;
    }

    public class PlayGamesPlatform
    {
        static PlayGamesPlatform _instance;
        static string _testAccount;

        string _userId;

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (_instance == null) _instance = new PlayGamesPlatform();
                return _instance;
            }
        }

        public static PlayGamesPlatform Activate() { return Instance; }

        /// <summary>Test hook: the account the player signs in with next (null: the player has none and sign-in fails).</summary>
        public static void SetTestAccount(string userId) { _testAccount = userId; }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            _userId = _testAccount;
            callback(_userId != null);
        }

        public bool IsAuthenticated() { return _userId != null; }

        public void SignOut() { _userId = null; }

        public string GetUserId() { return _userId ?? "0"; }

        /// <summary>The game defines no achievements with Google: none when signed in, null when not.</summary>
        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(IsAuthenticated() ? new IAchievement[0] : null);
        }

        public void ShowAchievementsUI(Action<UIStatus> callback)
        {
            callback(IsAuthenticated() ? UIStatus.Valid : UIStatus.NotAuthorized);
        }

        public void GetServerAuthCode(Action<CommonStatusCodes, string> callback)
        {
            if (IsAuthenticated()) callback(CommonStatusCodes.Success, Guid.NewGuid().ToString("N"));
            else callback(CommonStatusCodes.SignInRequired, null);
        }
    }
}
