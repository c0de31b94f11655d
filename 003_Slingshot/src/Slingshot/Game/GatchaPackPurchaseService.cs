/*
 * Starts a gatcha pack purchase by remembering the item and dispatching a PURCHASE_GATCHA_PACK
 * REST command that carries its id. updateWallet later deducts the remembered item's reported
 * price from the player's diamonds. The purchaseEnded signal is created here and exposed to
 * listeners, but nothing in this class dispatches it.
 */
namespace Slingshot.Game
{
    using strange.extensions.signal.impl;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.context.api;
    using System.Collections.Generic;

    public class GatchaPackPurchaseService
    {
        private Signal _purchaseEnded;
		private StoreProductImpl _productPurchasing;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

		private BasePlayerModel _basePlayerModel;

        public GatchaPackPurchaseService(BasePlayerModel playerModel)
        {
			_basePlayerModel = playerModel;
			_purchaseEnded = new Signal();
        }

        public Signal purchaseEnded
        {
            get
            {
                return _purchaseEnded;
            }
        }

		/// <summary>
		/// Makes the purchase.
		/// </summary>
		/// <param name="item">Item.</param>
		public void makePurchase(StoreProductImpl item, string currency = null)
        {
			_productPurchasing = item;
			Dictionary <string, object> rest_data = new Dictionary<string, object>();
            rest_data.Add("itemId", item.id);
            dispatcher.Dispatch("PURCHASE_GATCHA_PACK", new RestServiceCommandEvent("PURCHASE_GATCHA_PACK", rest_data));
        }

        public void updateWallet()
        {
            // makePurchase must have run first so that _productPurchasing is set. Any currency
            // other than "DIAMOND" leaves the wallet unchanged.
            if (_productPurchasing.reportedCurrency == "DIAMOND")
            {
                // The reported price is converted to ulong before it is subtracted from the
                // diamond balance.
                _basePlayerModel.diamonds -= System.Convert.ToUInt64(_productPurchasing.reportedPrice);
            }
        }
    }
}
