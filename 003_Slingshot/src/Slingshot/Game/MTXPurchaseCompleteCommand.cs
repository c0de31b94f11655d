/*
 * Handles a completed purchase event. It takes the transaction from the event's dictionary,
 * publishes "PURCHASECOMPLETE" on the status signal, then passes the transaction to
 * MTXService.PurchaseSuccessfulResponse. The data must be a dictionary with a "Transaction" key,
 * or the lookup throws.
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
    class MTXPurchaseCompleteCommand : EventCommand
    {

        public MTXPurchaseCompleteCommand()
        {}

        [Inject]
        public MTXService _mtxService
        {
            get; 
            set;
        }

        /// <summary>
        /// A non-transaction value under "Transaction" becomes null through the 'as' cast instead
        /// of throwing.
        /// </summary>
        public override void Execute()
        {
            Dictionary<string, object> data = evt.data as Dictionary<string, object>;
            NimbleBridge_MTXTransaction transaction = data[ "Transaction" ] as NimbleBridge_MTXTransaction;
            _mtxService._purchaseStatus.Dispatch( "PURCHASECOMPLETE" );
            _mtxService.PurchaseSuccessfulResponse( transaction );
        }
    }
}
