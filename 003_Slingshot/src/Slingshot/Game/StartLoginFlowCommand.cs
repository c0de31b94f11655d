/*
 * Runs the account-linking login for one endpoint. Execute shows a loading overlay, leaves any
 * active tournament and flushes local saves. Once saving is done, syncComplete listens for the
 * endpoint's login result and dispatches the adapter's log-in event. On success it asks the server
 * for existing links through GetTntLink, then chooses among success, a replace-data dialog, an
 * alert after logging the endpoint out, and creating a link with CreateTntLink. Failures hide the
 * overlay and end in LOGIN_FAILED.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Social;
using Slingshot.Core;
using System;
using Slingshot.Save;

namespace Slingshot.Game
{
    public class StartLoginFlowCommand : LoginCommandBase
    {
        /// <summary>
        /// Passed to TimerPlus.startAlarm as the wait before checkForTimeout runs.
        /// </summary>
        const int TIMEOUT_TIME = 10000;
        AuthService _authService;

        public StartLoginFlowCommand(AuthService authService)
        {
            _authService = authService;
        }

        [Inject]
        public IFacebookService _facebookService { get; set; }

        [Inject]
        public SaveService _saveService { get; set; }

        public override void Execute()
        {
            // Note; we would prefer this to not be an if statement, but because Android's Google Play Games
            // plugin requires the User create a MainCategory Activity from the Unity Activity, we cannot force it
            // through a preloader scene. awful.
            if (loginEndpointType == LoginEndpointType.GOOGLE)
            {
                // don't do anything here; we want to leave the loading screen up while we call ActivityBridge.StartGpgsLogin()
            }
            else if (BuildGlobalProperties.isAndroid || BuildGlobalProperties.isKindle)
            {
                // special case only applies to Android / Kindle / FB, where the run out of time on the callback from the launched activity

                dispatcher.AddListener("GameEvents_RESUMED", startLoginTimeoutTimer);

                // A Facebook session still incomplete from an earlier attempt is failed at once
                // with silentFail set to "true" and marked complete. The command then returns
                // without showing the overlay or saving.
                if (_facebookService != null && ((FacebookService)_facebookService).isSessionIncomplete())
                {
                    dispatcher.Dispatch("FacebookEvents_FacebookOpenSessionFail", new DataEvent("FacebookEvents_FacebookOpenSessionFail", false, new System.Collections.Generic.Dictionary<string, string>() { { "silentFail", "true" }, }));
                    // buttons in the Browser, and never got the callback. So just fail, and auto retry
                    ((FacebookService)_facebookService).onSessionComplete();
                    return;
                }

            }
            // Reached for Google, for non-Android builds, and on Android when no incomplete
            // session is pending. The overlay stays up until a later handler hides it.
            LoadingOverlay.show(0.7f);
            dispatcher.Dispatch("TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT");
            // Registered before the flush so a completion signalled during it is not missed;
            // AddOnce detaches the handler after its first call.
            _saveService.saveDone.AddOnce(syncComplete);
            _saveService.flushLocalChanges();
        }

        private void startLoginTimeoutTimer()
        {
            // Runs on each resume while the listener is attached, and each call arms its own
            // alarm.
            TimerPlus.startAlarm(TIMEOUT_TIME, checkForTimeout);
        }

        private void checkForTimeout()
        {
            // Detaches the resume listener, then fails the Facebook session only if it is still
            // not logged in and still incomplete, so a login that finished during the wait is left
            // alone.
            dispatcher.RemoveListener("GameEvents_RESUMED", startLoginTimeoutTimer);

            if (_facebookService.isLoggedIn == false)
            {
                if (((FacebookService)_facebookService).isSessionIncomplete())
                {
                    dispatcher.Dispatch("FacebookEvents_FacebookOpenSessionFail");
                }
            }
        }

        public void syncComplete()
        {
            // When the triggering event carries data, that data must be a dictionary with an
            // "isIncentivized" entry; the entry is converted to bool and stored on the endpoint
            // model.
            if (evt.data != null)
            {
                var data = loginEvent.data as System.Collections.Generic.Dictionary<string, object>;
                loginEndpointModel.isIncentivized = Convert.ToBoolean(data["isIncentivized"]);
            }

            // Result listeners are attached before the log-in event is dispatched, so an endpoint
            // that answers synchronously is still heard.
            addEndpointLoginEvents();

            // On Android, Google logins keep the overlay up until the load starts;
            // onGoogleGamesLoadStart hides it then.
            if (loginEndpointType == LoginEndpointType.GOOGLE && BuildGlobalProperties.isAndroid)
            {
                dispatcher.AddListener("GoogleContextEvent_LOAD_START", onGoogleGamesLoadStart);
            }

            DataEvent endpointLoginEvent = loginEndpointEventAdapter.createLogInEvent(null);
            dispatcher.Dispatch(endpointLoginEvent.type, endpointLoginEvent);
        }

        void onGoogleGamesLoadStart(IEvent event_)
        {
            LoadingOverlay.hide();

            dispatcher.RemoveListener("GoogleContextEvent_LOAD_START", onGoogleGamesLoadStart);
        }

        private void addEndpointLoginEvents()
        {
            dispatcher.AddListener(loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginSucceeded);
            dispatcher.AddListener(loginEndpointEventAdapter.getLogInFailureEventType(), onLoginFailed);
        }

        private void removeEndpointLoginEvents()
        {
            // Called on both success and failure, so each attempt detaches its own handlers; the
            // Google load listener is removed here too in case the load never started.
            dispatcher.RemoveListener(loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginSucceeded);
            dispatcher.RemoveListener(loginEndpointEventAdapter.getLogInFailureEventType(), onLoginFailed);

            if (loginEndpointType == LoginEndpointType.GOOGLE)
            {
                dispatcher.RemoveListener("GoogleContextEvent_LOAD_START", onGoogleGamesLoadStart);
            }
        }

        private void onLoginSucceeded()
        {
            // Only a successful endpoint login reaches the server link check, and the overlay
            // stays up until a link result arrives.
            removeEndpointLoginEvents();

            // alright, TNT knows something about me?
            requestGetLink();
        }

        private void onLoginFailed(IEvent event_)
        {
            // Handles the endpoint's failure event and also the link request's failure, which
            // passes null. silentFail becomes true only when the payload is a string dictionary
            // whose "silentFail" value equals "true"; a null event or a payload without the key
            // gives false. The flag is forwarded as a bool in the LOGIN_FAILED payload.
            LoadingOverlay.hide();

            bool silentFail = false;
            if (event_ != null)
            {
                var data = event_.data as System.Collections.Generic.Dictionary<string, string>;
                silentFail = (data != null && data.ContainsKey("silentFail")) ? data["silentFail"].Equals("true") : false;
            }


            removeEndpointLoginEvents();

            dispatchLoginEvent(LoginEvent.LOGIN_FAILED, new System.Collections.Generic.Dictionary<string, object>() { { "silentFail", silentFail }, });
        }

        private void requestGetLink()
        {
            // Sends the endpoint type object, the access token under two keys and the account id;
            // the rest command calls back onGetLinkSucceeded or onGetLinkFailed.
            var getLinkData = new System.Collections.Generic.Dictionary<string, object>()
            {
                { "accountType", loginEndpointType },
                { "accountToken", loginEndpoint.accessToken },
                { "access_token", loginEndpoint.accessToken },
                { "accountId", loginEndpoint.accountId },
            };
            dispatcher.Dispatch("GetTntLink", new RestServiceCommandEvent(
                "GetTntLink",
                getLinkData,
                onGetLinkSucceeded,
                onGetLinkFailed,
                null));
        }

        private void onGetLinkSucceeded(IEvent event_)
        {
            LoadingOverlay.hide();

            Rest.RequestData data = event_.data as Rest.RequestData;
            calvetra.cascade.proto.AccountLinkDefinitions accountLinks = data.parsedResponse as calvetra.cascade.proto.AccountLinkDefinitions;

            System.Collections.Generic.List<calvetra.cascade.proto.AccountLinkDefinition> linkDefinitions = accountLinks.accountLinkDefinitions;

            string alertMessageKey = null;
            string loginEndpointAccountId = loginEndpoint.accountId;
            ILoginEndpoint alternateEndpoint = null;

            // see if we're linked to anything
            BetterList<ILoginEndpoint> endpoints = loginModel.getRegisteredEndpoints();
            // The alternate is the first other registered endpoint that is logged in, or null when
            // there is none.
            foreach (var ep in endpoints)
            {
                if (ep != loginEndpoint)
                {
                    if (ep.isLoggedIn)
                    {
                        alternateEndpoint = ep;
                        break;
                    }
                }
            }


            // each account (possibly) linked to this TNT account by this endpoint
            foreach (calvetra.cascade.proto.AccountLinkDefinition linkDefinition in linkDefinitions)
            {
                // Only definitions whose network maps to this endpoint count, and unmapped
                // networks give null and never match. For example, with a Facebook endpoint: a
                // Facebook definition with the current tntId and an externalId equal to our
                // accountId succeeds at once, and a different externalId means the link is taken.
                // A Facebook definition with some other tntId set shows the replace-data dialog
                // when no other endpoint is logged in, and a mismatch alert when one is.
                if (loginEndpointType == getLoginEndpointTypeFromNetwork(linkDefinition.networkName))
                {
                    if (linkDefinition.tntId == _authService.tntId)
                    {
                        if (loginEndpointAccountId == linkDefinition.externalId)
                        {
                            dispatchLoginEvent(LoginEvent.LOGIN_SUCCEEDED);
                            return;
                        }
                        else
                        {
                            // error condition: TNT account already linked by this loginEndpoint to a different account
                            alertMessageKey = "login_failed_link_taken";
                            break;
                        }
                    }
                    else if (linkDefinition.tntIdSpecified)
                    {
                        if (alternateEndpoint == null)
                        {
                            dispatchLoginEvent(LoginEvent.SHOW_REPLACE_DATA_DIALOG);
                        }
                        else
                        {
                            // error condition: TNT account already linked by a different login endpoint
                            alertMessageKey = "login_failed_link_mismatch";
                            break;
                        }

                        return;
                    }
                }
            }


            // An alert first logs the endpoint out, then puts the localized names of this endpoint
            // and of any alternate into the alert data. With no alert and no earlier return,
            // nothing in the list matched, so a new link is created.
            if (alertMessageKey != null)
            {
                loginEndpoint.logOut();

                ITextLocalizer textLocalizer = injectionBinder.GetInstance<ITextLocalizer>();
                System.Collections.Generic.Dictionary<string, string> addedData = new System.Collections.Generic.Dictionary<string, string>(  );
                addedData.Add( "login_type", textLocalizer.getText( "login_type_" + loginEndpointType.name ) );
                if ( alternateEndpoint != null )
                {
                    addedData[ "login_type_other" ] = textLocalizer.getText( "login_type_" + alternateEndpoint.endpointType.name );
                }

                dispatcher.Dispatch("DialogEvent_inGameAlert", new DialogEvent("DialogEvent_inGameAlert", "login_failed_link_title", alertMessageKey, "label_ok", null, onLinkFailedAlertClosed, null, true, addedData ));
            }
            else
            {
                requestCreateLink();
            }
        }

        void onLinkFailedAlertClosed()
        {
            // if they opted into FB Auth, we need to close it
            if (loginEndpoint.isLoggedIn)
            {
                loginEndpoint.logOut();
            }
        }

        static LoginEndpointType getLoginEndpointTypeFromNetwork(calvetra.cascade.proto.AccountLinkDefinition.Network networkName)
        {
            // Only the Facebook and Google Play networks map to an endpoint type; any other
            // network returns null.
            switch (networkName)
            {
                case calvetra.cascade.proto.AccountLinkDefinition.Network.FACEBOOK:
                    return LoginEndpointType.FACEBOOK;

                case calvetra.cascade.proto.AccountLinkDefinition.Network.GOOGLE_PLAY:
                    return LoginEndpointType.GOOGLE;
            }
            return null;
        }

        private void onGetLinkFailed(IEvent event_)
        {
            // Treated as an endpoint login failure with no payload, so silentFail is false.
            LoadingOverlay.hide();

            onLoginFailed(null);
        }

        private void requestCreateLink()
        {
            // Unlike the link lookup, this sends the type's name string, and sends the account id
            // under externalId.
            var getLinkData = new System.Collections.Generic.Dictionary<string, object>()
            {
                { "accountType", loginEndpointType.name },
                { "accountToken", loginEndpoint.accessToken },
                { "externalId", loginEndpoint.accountId },
            };
            dispatcher.Dispatch("CreateTntLink", new RestServiceCommandEvent(
                "CreateTntLink",
                getLinkData,
                onCreateLinkSucceeded,
                onCreateLinkFailed,
                null));
        }

        private void onCreateLinkSucceeded(IEvent event_)
        {
            LoadingOverlay.hide();

            Rest.RequestData data = event_.data as Rest.RequestData;
            var response = data.response;

            // TNT users might have incorrectly set their email address despite FB being tied to a different account
            if (response.StatusCodeValue == 409)
            {
                dispatchLoginEvent(LoginEvent.SHOW_REPLACE_DATA_DIALOG);
                return;
            }

            dispatchLoginEvent(LoginEvent.LOGIN_SUCCEEDED, new System.Collections.Generic.Dictionary<string, object>() { { "newUser", true } });
        }

        private void onCreateLinkFailed(IEvent event_)
        {
            LoadingOverlay.hide();

            Rest.RequestData data = event_.data as Rest.RequestData;
            var response = data.response;

            // TNT users might have incorrectly set their email address despite FB being tied to a different account
            if (response.StatusCodeValue == 409)
            {
                dispatchLoginEvent(LoginEvent.SHOW_REPLACE_DATA_DIALOG);
                return;
            }
            Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.SocialPlatforms, "Create Link Failed: HTTP Status {0}", response.StatusCodeValue);

            dispatchLoginEvent(LoginEvent.LOGIN_FAILED);
        }
    }
}
