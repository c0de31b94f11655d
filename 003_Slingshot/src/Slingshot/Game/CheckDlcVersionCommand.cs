/*
 * Asks the server for the current DLC version. populate makes sure request data exists and adds
 * the platform from detectDlcPlatform. onSuccess parses the JSON response into a DlcVersion and
 * may offer a soft restart when the version changed. It then stores the index and content branch
 * on BootstrapComponent and dispatches GOT_DLC_VERSION.
 */
using Slingshot.Core;
using Slingshot.Rest;

namespace Slingshot.Game 
{
	public class CheckDlcVersionCommand : RestServiceCommand
	{
		public const string DLC_VERSION = "DlcVersion";
		public const string GOT_DLC_VERSION = "Got_DlcVersion";
		protected Slingshot.Assets.DlcVersion _dlcVersion;

        public CheckDlcVersionCommand()
            : base()
		{
		}

        [Inject]
        public BuildConfigModel _buildConfigModel { get; set; }

        [Inject]
        public ErrorHandlingService _errorHandlingService { get; set; }

        [Inject]
        public KillSwitchService _killswitchService { get; set; }

		protected override void populate()
		{
			base.populate();
			if(_requestData == null)
			{
				_requestData = new System.Collections.Generic.Dictionary<string, object>();
			}

			_requestData["device_platform"] = _buildConfigModel.detectDlcPlatform();
		}

		protected override void onSuccess (strange.extensions.dispatcher.eventdispatcher.api.IEvent result)
		{
			base.onSuccess(result);
			RequestData response = result.data as RequestData;
			_dlcVersion = Slingshot.Assets.DlcVersion.fromJSON(response.parsedResponse as string);

            if (_killswitchService.softRestartEnabled)
            {
                // A stored version of 0 means none was recorded yet, so the first fetch never
                // raises this error. With soft restart enabled, a stored 5 and a fetched 6 do show
                // it.
                if (BootstrapComponent.dlcVersion != 0 && BootstrapComponent.dlcVersion != _dlcVersion.index)
                {
                    _errorHandlingService.displayDLCNotInSyncError(softRestartGame);
                }
            }

            // The new values are stored even while the error is showing, so a later check compares
            // against them.
            BootstrapComponent.dlcVersion = _dlcVersion.index;
            BootstrapComponent.dlcBranch = _dlcVersion.contentBranch;
            dispatcher.Dispatch(GOT_DLC_VERSION);
		}

        private void softRestartGame()
        {
            BootstrapComponent.forcedRestart = true;
            LoadingOverlay.showOnlyCoverLayer(0.8f);
            dispatcher.Dispatch("RequestBootstrapCommand_BOOTSTRAP", new RestServiceCommandEvent("RequestBootstrapCommand_BOOTSTRAP"));
        }
    }
}
