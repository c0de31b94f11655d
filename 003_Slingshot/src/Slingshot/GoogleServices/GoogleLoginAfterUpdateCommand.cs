/*
 * Command bound to GOOGLE_LOGIN that shows the Google login error dialog when the service is not
 * logged in. It does nothing when already logged in.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    public class GoogleLoginAfterUpdateCommand : GoogleGamesCommandBase
    {
        public const string GOOGLE_LOGIN = "GoogleLoginAfterUpdate_Command";

        private Barrier _barrier;

        public GoogleLoginAfterUpdateCommand() : base()
        { // constructor.
        } // constructor.

        public override void Execute()
        {
            if (!googleGamesService.isLoggedIn)
            {
				dispatcher.Dispatch("LoginEvent_SHOW_ERROR_DIALOG", new LoginEvent("LoginEvent_SHOW_ERROR_DIALOG", LoginEndpointType.GOOGLE, null));
            } // if.
        } // function.
    } // class.
}
