/*
 * Strange event command that sends the player home once authorization and player stats are ready.
 * If already authorized, it dispatches GetPlayerStatsSuccess itself and goes home at once.
 * Otherwise it leaves the current screen. It then waits for AuthorizeSuccess if authorization is
 * pending, or waits on a Barrier for GetPlayerStatsSuccess. Going home forces a product catalog
 * fetch, then dispatches the go-home and IPN config events.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class GoHomeAfterAuthorizationIsCompleteCommand : EventCommand
	{
		public const string GO_HOME_AFTER_AUTH_COMPLETE = "GoHomeAfterAuthorizationIsComplete";

		private AuthService _authService = null;
		private MainViewManager _mainViewManager = null;
		private Barrier _barrier = null;

		public GoHomeAfterAuthorizationIsCompleteCommand(AuthService authService, MainViewManager mainViewManager)
		{
			_authService = authService;
			_mainViewManager = mainViewManager;
			_barrier = new Barrier();
		}

		[Inject]
		public MTXService _mtxService { get; set; }

		public override void Execute()
		{
			if (_authService.state == AuthStates.AUTHORIZED)
			{
				complete();
			}
			else
			{
				_mainViewManager.exitCurrentScreen();

				if (_authService.state.isPending())
				{
					dispatcher.AddListener("AuthorizeSuccess", onAuthorizeSuccess);
				}
				else
				{
					waitForPlayerStatsSuccess();
				}
			}
		}

		private void onAuthorizeSuccess(strange.extensions.dispatcher.eventdispatcher.api.IEvent _event)
		{
			// Removing the listener first makes this handler run once per command.
			dispatcher.RemoveListener("AuthorizeSuccess", onAuthorizeSuccess);

			if (_authService.isAuthenticated)
			{
				complete();
			}
			else
			{
				waitForPlayerStatsSuccess();
			}
		}

		private void complete()
		{
			dispatcher.Dispatch("GetPlayerStatsSuccess");
			dispatchGoHome();
		}

		private void waitForPlayerStatsSuccess()
		{
			// The callback is assigned before the wait begins.
			_barrier.onComplete = (data) => {
				dispatchGoHome();
			};
			_barrier.waitForEventDispatch("GetPlayerStatsSuccess", dispatcher);
		}

		private void dispatchGoHome()
		{
			_mtxService.forceGetProductCatalog(null);
			dispatcher.Dispatch(GoHomeAfterGetPlayerStatsSuccessCommand.GO_HOME_AFTER_GET_PLAYER_STATS_SUCCESS);
			dispatcher.Dispatch("RestServiceCommandEvent_GetIPNConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetIPNConfig"));
		}
	}
}
