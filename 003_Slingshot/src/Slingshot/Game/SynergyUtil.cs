/*
 * Reads and writes launch-state strings in an Android shared-preferences file named by
 * LAUNCH_PREF, going through a Java helper class reached from the current Unity activity. Every
 * call uses AndroidJavaClass, so it needs the Android player. The launch state is read once in the
 * constructor and cached. The Is... checks therefore reflect the value at construction, and
 * SetRegularLaunch does not change them for this instance.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
    public class SynergyUtil
    {
        private const string LAUNCH_PREF = "mslots.launch";
        private const string LAUNCH_STATE = "launch_state";
        private const string REGULAR = "regular";
        private const string FRESH_INSTALL = "fresh";
        private const string NIMBLE_LOGGED_SYNERGY = "nimble_logged_synergy";

        private string _launchState;
        private string _nimbleState;

        public SynergyUtil()
        {
            // Only read of the launch state; later writes through SetPref do not refresh this
            // field.
            _launchState = GetPref(LAUNCH_STATE);
        }

        public bool IsRegularLaunch()
        {
            // A missing or empty state counts as regular. Example: "fresh" makes IsFreshLaunch
            // true and this false, while an unrecognised value such as "other" makes every Is...
            // check false.
            return string.IsNullOrEmpty(_launchState) || REGULAR.Equals(_launchState);
        }

        public bool IsFreshLaunch()
        {
            return FRESH_INSTALL.Equals(_launchState);
        }

        private static string UPGRADE_OLDER = "upgrade_old";
        private static string UPGRADE_NEWER = "upgrade_new";

        public bool IsUpgradeFromOlderClient()
        {
            return UPGRADE_OLDER.Equals(_launchState);
        }

        public bool IsUpgradeFromNewerClient()
        {
            return UPGRADE_NEWER.Equals(_launchState);
        }

        public void SetRegularLaunch()
        {
            SetPref(LAUNCH_STATE, REGULAR);
        }

        /// <summary>
        /// Uses a separate key in the same preferences file as the launch state.
        /// </summary>
        public void SetNimbleLoggedInSynergy(String synergyID)
        {
            SetPref(NIMBLE_LOGGED_SYNERGY, synergyID);
        }

        private String GetPref(String key)
        {
            // Each call rebuilds the Java handles and fetches the preferences object again, so
            // nothing is reused between calls.
            AndroidJavaClass uPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = uPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass nativeFile = new AndroidJavaClass("calvetra.game.dalvatiaslots.NativeFileHandler");
            AndroidJavaObject pref = nativeFile.CallStatic<AndroidJavaObject>("getSharedPrefs", activity, LAUNCH_PREF);
            // Returns whatever the helper yields for the key. An empty or null result is later
            // treated as a regular launch.
            return nativeFile.CallStatic<String>("readFromPref", pref, key);
        }

        private void SetPref(String key, String value)
        {
            AndroidJavaClass uPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = uPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass nativeFile = new AndroidJavaClass("calvetra.game.dalvatiaslots.NativeFileHandler");
            AndroidJavaObject pref = nativeFile.CallStatic<AndroidJavaObject>("getSharedPrefs", activity, LAUNCH_PREF);
            nativeFile.CallStatic("writeToPrefs", pref, key, value);
        }
    }
}
