/*
 * Runs logout for one endpoint. It leaves the current screen and any active tournament, flushes
 * local saves unless told to skip, closes every open dialog, then dispatches the endpoint's
 * log-out event. On log-out success it disables the endpoint's persisted external-login flag,
 * restarts authentication and sends the player home through a one-shot command binding.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Save;
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class StartLogoutFlowCommand : LoginCommandBase
    {
        [Inject]
        public MTXService _mtxService { get; set; }

        [Inject]
        public SaveService _saveService { get; set; }

        private AuthService _authService;
        private MainViewManager _mainViewManager;
        private AuthPersistentExternalLoginFlags _externalLoginFlags;

        public const string SKIP_SAVE_COMMITS = "SkipSaveCommit";

        public StartLogoutFlowCommand(AuthService authService, MainViewManager mainViewManager, AuthPersistentExternalLoginFlags externalLoginFlags)
        {
            _authService = authService;
            _mainViewManager = mainViewManager;
            _externalLoginFlags = externalLoginFlags;
        }

        public override void Execute()
        {
            bool skipSaveCommits = false;

            // When a payload is present it must be a dictionary holding SKIP_SAVE_COMMITS, or the
            // lookup throws; with no payload, saves are flushed first.
            if (loginEvent.params_data != null)
            {
                var paramData = loginEvent.params_data as System.Collections.Generic.Dictionary<string, object>;
                skipSaveCommits = System.Convert.ToBoolean(paramData[SKIP_SAVE_COMMITS]);
            }
            _mainViewManager.exitCurrentScreen();
            dispatcher.Dispatch("TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT");
            if (!skipSaveCommits)
            {
                _saveService.saveDone.AddOnce(syncComplete);
                _saveService.flushLocalChanges();
            }
            else
            {
                syncComplete();
            }
        }

        public void syncComplete()
        {
            //HACK: close dialog to prevent issue as per request form test team - JIRA: MSLOTS-6479
            while (_mainViewManager.dialogManager.numDialogs > 0)
            {
                _mainViewManager.dialogManager.closeDialogInFront();
            }
            
            // The listener is attached before the log-out event is dispatched, so a synchronous
            // success still arrives.
            dispatcher.AddListener(loginEndpointEventAdapter.getLogOutSuccessEventType(), onEndpointLogOutSuccess);

            DataEvent logoutEvent = loginEndpointEventAdapter.createLogOutEvent(null);
            dispatcher.Dispatch(logoutEvent.type, logoutEvent);
        }

        private void onEndpointLogOutSuccess(IEvent event_)
        {
            dispatcher.RemoveListener(loginEndpointEventAdapter.getLogOutSuccessEventType(), onEndpointLogOutSuccess);

            _externalLoginFlags.setEndpointEnabled(loginEndpointType, false);

            // this method decides whether to display the home view, or another view (ex: final Promo)
            // if we ever clear out the fb id in AuthService at this location, we'll break
            // anonymoud login
            _authService.beginAuth(false, true);
            // Once() lets the binding fire a single time, so each logout binds it again before
            // dispatching.
            commandBinder.Bind("GoHomeAfterAuthorizationIsCompleteCommand").To<GoHomeAfterAuthorizationIsCompleteCommand>().Once();
            dispatcher.Dispatch("GoHomeAfterAuthorizationIsCompleteCommand");
        }
    }
}
