/*
 * Builds the DataEvent of type KONTAGENT_PURCHASE_EVENT that carries a purchased StoreProductImpl
 * as its data; only this static factory is offered.
 */
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class KontagentPurchaseEvent : EventCommand
    {
        public const string KONTAGENT_PURCHASE_EVENT = "Kontagent_PurchaseEvent";

        public static DataEvent purchaseEvent(StoreProductImpl storeProduct)
        {
            return new DataEvent(KONTAGENT_PURCHASE_EVENT,false,storeProduct);
        }
    }
}
