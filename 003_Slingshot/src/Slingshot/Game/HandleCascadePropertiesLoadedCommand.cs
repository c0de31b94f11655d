/*
 * Starts the services needed before authentication and waits on them with a barrier. It binds and
 * runs REST init and dispatches Google setup. It then waits for Facebook init, the synergy id
 * fetch and, if a Google endpoint is configured, Google context init. When every awaited event has
 * arrived, it requests bootstrap and begins auth. The Facebook and id requests are sent only once
 * the network is available.
 */
using UnityEngine;
using strange.extensions.command.impl;
using GooglePlayGames.BasicApi;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.GoogleServices;
using GooglePlayGames;

namespace Slingshot.Game
{
	public class HandleCascadePropertiesLoadedCommand : EventCommand
	{
		private AuthService _authService;
		private LoginModel _loginModel;
		private Barrier _barrier;
		private NetworkCheckManager _networkManager;

		[Inject]
		public LoadingWatchdog _loadingWatchDog {get;set;}
		
		public HandleCascadePropertiesLoadedCommand(AuthService authService, LoginModel loginModel,
			NetworkCheckManager networkManager)
		{
			_loginModel = loginModel;
			_authService = authService;
			_networkManager = networkManager;
			_barrier = new Barrier();
		}

		public override void Execute()
		{
			_loadingWatchDog.appendLog("HandleCascadePropertiesLoadedCommand::Execute");
            commandBinder.Bind("InitRestServiceCommand").To<InitRestServiceCommand>().Once();
			dispatcher.Dispatch("InitRestServiceCommand");
			dispatcher.Dispatch("GoogleSetupCommand");

			// The completion handler is set before any wait is registered, so it is in place
			// whichever awaited event arrives first.
			_barrier.onComplete = (IEvent data) =>
			{
				dispatcher.Dispatch("RequestBootstrapCommand_BOOTSTRAP", 
		             new RestServiceCommandEvent("RequestBootstrapCommand_BOOTSTRAP"));
		
				_authService.beginAuth();
			};
			
			_barrier.waitForEventDispatch("FacebookEvents_InitSucceeded", dispatcher);
			_barrier.waitForEventDispatch("FetchSynergyId_Complete", dispatcher);
			
			if (_loginModel.hasEndpoint(LoginEndpointType.GOOGLE)) {
				// This wait is registered before init is called on the endpoint, so a quick
				// init-complete event still counts toward the barrier.
				_barrier.waitForEventDispatch("GoogleContextEvent_INIT_COMPLETE", dispatcher);
				IGoogleGamesService googleEndpoint = (IGoogleGamesService) _loginModel.getEndpointByType(LoginEndpointType.GOOGLE);
				googleEndpoint.init();
			}

			// The Facebook and id events that complete two of the barrier's waits are triggered
			// only from this callback, so auth cannot begin until the network is available.
			_networkManager.onNetworkAvailableCall(onNetworkAvailable);
		}

		void onNetworkAvailable()
		{
			dispatcher.Dispatch("FetchSynergyId_Command");
			dispatcher.Dispatch("FacebookServiceCommandEvent_INIT");
		}
	}
}
