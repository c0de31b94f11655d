using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class LoginInitCommand : LoginCommandBase
	{
		public LoginInitCommand(ConfigService configService)
		{
			_configService = configService;
		}

		// Kicks off an Incentivized Connect check to see if this endpoint
		// qualifies for a one-time award for linking.
		private static string INCENTIVIZED_CONNECT_CONFIG = "incentivized_connect_config";
		/// <summary>
		/// Asks for the incentivized connect config asynchronously; the endpoint model is
		/// initialized only when it arrives.
		/// </summary>
		public override void Execute()
		{
			_configService.getConfig(INCENTIVIZED_CONNECT_CONFIG, typeof(IncentivizedConnectConfig), onConfigSuccess);
		}

		private void onConfigSuccess(IEvent event_)
		{
			IncentivizedConnectConfig config = (event_.data as ConfigRequestState).returnData as IncentivizedConnectConfig;
			// No failure callback is passed, so on failure the model stays uninitialized.
			loginEndpointModel.initialize(config);
		}

		private ConfigService _configService;
	}
}
