/*
 * Handles a failed purchase event. It publishes "PURCHASEFAILED" on the status signal and then
 * hands MTXService the transaction from the event data. Unlike the cancel and complete commands, a
 * missing "Transaction" key is allowed, and null is passed on.
 */
using System.Collections.Generic;

using Slingshot.Rest;

using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    class MTXPurchaseFailedCommand : EventCommand
    {
        public MTXPurchaseFailedCommand()
        {}

        [Inject]
        public MTXService _mtxService
        {
            get; 
            set;
        }

        public override void Execute()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            
            // ContainsKey avoids a KeyNotFoundException, but the event data itself must still be a
            // dictionary.
            NimbleBridge_MTXTransaction transaction = data.ContainsKey( "Transaction" ) ? data[ "Transaction" ] as NimbleBridge_MTXTransaction : null; 

            _mtxService._purchaseStatus.Dispatch( "PURCHASEFAILED" );
            _mtxService.onPurchaseFailed( transaction );
        }
    }
}
