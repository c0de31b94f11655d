/*
 * Asks for confirmation before a large download on carrier data. Execute drops its own resume
 * listener, then checks the connection. No connection or Wi-Fi dispatches
 * PROCEED_WITH_NETWORK_MODE right away. Carrier data shows a dialog whose callbacks either proceed
 * or minimise the app. Minimising sends the Android task to the background and listens for
 * GameEvents_RESUMED, so the check runs again when the game comes back.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class NetworkModeCheckCommand : EventCommand
    {
        public const string CHECK_NETWORK_MODE = "Check_Network_Mode";
        public const string PROCEED_WITH_NETWORK_MODE = "Proceed_With_Network_Mode";

        public NetworkModeCheckCommand()
        {
        }

        [Inject]
        public ErrorHandlingService errorHandlingService { get; set; }

        public override void Execute()
        {
            // Removing the listener first keeps one minimise from rerunning the check on every
            // later resume.
            if (dispatcher.HasListener("GameEvents_RESUMED", Execute))
            {
                dispatcher.RemoveListener("GameEvents_RESUMED", Execute);
            }
            checkNetworkMode();
        }

        private void checkNetworkMode()
        {
            // Having no connection is not blocked here; it proceeds just like Wi-Fi.
            if (!NetworkCheckManager.isConnected)
            {
                proceedWithNetworkMode();
            }
            else
            {
                if (NetworkCheckManager.isNetworkWifi)
                {
                    proceedWithNetworkMode();
                }
                else
                {
                    string message = "The device is attempting a large download over carrier data";
                    errorHandlingService.displayCarrierDataError(
                            new Slingshot.Core.DataEvent(message, false),
                            proceedWithNetworkMode,
                            minimiseApplication);
                }
            }
        }

        private void proceedWithNetworkMode()
        {
            dispatcher.Dispatch(PROCEED_WITH_NETWORK_MODE);
        }

        private void minimiseApplication()
        {
            sendTaskToBackground();
            dispatcher.AddListener("GameEvents_RESUMED", Execute);
        }

        private void sendTaskToBackground()
        {
            // Calls moveTaskToBack with true on the current Unity activity, which moves the whole
            // task back even when the activity is not the root.
            UnityEngine.AndroidJavaClass unityPlayer = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer");
            UnityEngine.AndroidJavaObject activity = unityPlayer.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
            if (activity != null)
                activity.Call<bool>("moveTaskToBack", true);
        }
    }
}
