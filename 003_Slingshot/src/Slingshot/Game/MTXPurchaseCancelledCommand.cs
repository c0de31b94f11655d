/*
 * Handles a cancelled purchase event. It takes the transaction from the event's dictionary,
 * publishes "PURCHASECANCELLED" on the service's status signal, then hands the transaction to
 * MTXService. The event data must be a dictionary containing "Transaction", or the lookup throws.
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
    class MTXPurchaseCancelledCommand : EventCommand
    {
        public MTXPurchaseCancelledCommand()
        {}

        [Inject]
        public MTXService _mtxService
        {
            get; 
            set;
        }

        /// <summary>
        /// The status is dispatched before onPurchaseCancelled runs, so status listeners react
        /// first.
        /// </summary>
        public override void Execute()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            
            NimbleBridge_MTXTransaction transaction = data[ "Transaction" ] as NimbleBridge_MTXTransaction;

            _mtxService._purchaseStatus.Dispatch( "PURCHASECANCELLED" );
            _mtxService.onPurchaseCancelled( transaction );
        }
    }
}
