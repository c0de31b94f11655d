/*
 * Forwards a purchased product to the context dispatcher as a KONTAGENT_PURCHASE_EVENT DataEvent,
 * using the event's own type string as the dispatch key so listeners bound to that type receive
 * the product.
 */
using Slingshot.Core;
using Slingshot.Rest;

namespace Slingshot.Game
{
    class KontagentPurchaseService
    {
	    [Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
	    public strange.extensions.dispatcher.eventdispatcher.impl.EventDispatcher dispatcher { get; set; }

        public void onPurchaseVGP(StoreProductImpl product)
        {
            // Trigger the kontagent tracking event
            DataEvent purchaseEvent = KontagentPurchaseEvent.purchaseEvent(product);
            dispatcher.Dispatch(purchaseEvent.type, purchaseEvent);
        }
    }
}
