/*
 * Command bound to the LOG_OUT context event; it forwards to the injected service's logOut.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    public class GoogleGamesLogOutCommand : GoogleGamesCommandBase
    {
        public GoogleGamesLogOutCommand()
            : base()
        {
        
        } // constructor.

        public override void Execute()
        {
            googleGamesService.logOut();
        } // function.
    } // class.
}
