/*
 * Drives the direct-purchase popup. Once its view has initialized, it wires the buttons and the
 * dialog-closing event, works out whether the product is a single item or a hybrid pack, fills
 * texts, the sale timer and store prices, and adds one item view per reward. The buy button starts
 * a purchase through MTXService. Every ending path runs the outro animation and then closeView: a
 * finished or cancelled purchase, the close button, or an expired sale timer. closeView sends
 * analytics and re-enables the top HUD buttons.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using Slingshot.Rest;
using Slingshot.Core;
using UnityEngine;
using calvetra.velvet.store;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    public class DirectPurchasePopupMediator : EventMediator
    {
        [Inject]
        public DirectPurchasePopupView view { get; set; }

        [Inject]
        public MTXService mtxService { get; set; }

        [Inject]
        public AuthService authService { get; set; }

        [Inject]
        public ActionsQueueManager analyticsQueueManager { get; set; }

        private PurchaseInProgressDialogView _purchaseInProgressDialog;
        /// <summary>
        /// Filled as a side effect of hasSaleTimer and then read by setTimer.
        /// </summary>
        private long saleEndTime;
        [Inject]
        public MainViewManager mainViewManager { get; set; }
        private bool _isHybridPack;
        private ItemCost[] _contents;

        public override void OnRegister()
        {
            base.OnRegister();
            // All setup waits for the view because it uses the view's buttons and labels.
            view.callWhenInitialized(onViewInitialized);
        }

		private void onViewInitialized(object[] args)
		{
			view.buyButton.addListener("DirectPurchasePopupView_BuyButtonClickEvent", onBuyButtonClick);
			view.closeButton.addListener("DirectPurchasePopupView_CloseButtonClickEvent", onCloseButtonClick);
            view.addListener("Dialog_Closing", onViewCloseActions);
            // Order matters: _isHybridPack and _contents, set here, are read by setText and
            // createItemsOfPack.
            getPackInformation();
            setDPPProperties();
            createItemsOfPack();
		}

        private void getPackInformation()
        {
            // Exactly one product gives a single-cost pack; any other count uses the hybrid cost
            // list, which replaces the array allocated below.
            _isHybridPack = view.numberOfProducts == 1 ? false : true;
            _contents = new ItemCost[view.numberOfProducts];

            if(!_isHybridPack)
            {
                _contents[0] = view.directPurchaseProduct.cost;
            }
            else
            {
                _contents = view.directPurchaseProduct._hybridPackCosts.ToArray();
            }
        }

        private void setDPPProperties()
        {
            setText();
            setTimer();
            setButtonLableWithPrice();
        }

        private void createItemsOfPack()
        {
            int i = 0;
            foreach(var item in _contents)
            {
                // Each item gets its position in the pack as an index, counting from 0.
                view.addPurchaseableItem(item, i++);
            }
        }

        #region view_specific_operations
        private void setText()
        {
            view.titleLabel.text = TextLocalizer.current.getText(view.title);
            setPercentageText();
            // Hybrid packs show only the title and percentage; description and promotion are left
            // as they are.
            if (_isHybridPack)
                return;

            view.descriptionLabel.text = TextLocalizer.current.getText(view.description);
            view.promotionLabel.text = TextLocalizer.current.getText(view.promotion);

        }

        private void setTimer()
        {
            // This read also parses saleEndTime into the field used below.
            if (!hasSaleTimer)
                return;
            view.timerView.show();
            // The time left is the end time minus the current server epoch time, in the same units
            // as the server time.
            double duration = saleEndTime - ServerTime.Instance.GetServerEpochTime();
            view.timerView.setupAndStartTimer(duration, onSaleTimerFinished);
        }

        private bool hasSaleTimer
        {
            get
            {
                if (string.IsNullOrEmpty(view.saleEndTime))
                    return false;

                long now = ServerTime.Instance.GetServerEpochTime();
                // A value that fails to parse leaves saleEndTime at 0, which is not later than the
                // current server time, so no timer shows.
                long.TryParse(view.saleEndTime, out saleEndTime);

                return saleEndTime > now ? true : false;
            }
        }

        private void setButtonLableWithPrice()
        {
            bool productOnOffer = true;
            // Localization is switched off because these labels receive prices already formatted
            // for display.
            view.purchaseAmountLabelNoSale.textLocalizationEnabled = false;
            view.purchaseAmountLabelSale.textLocalizationEnabled = false;
            view.slashedPriceLabel.textLocalizationEnabled = false;
            // Prices are refreshed from the store catalog before the offer flag and amounts below
            // are read.
            setDPProductPriceAndOffer();
            bool productOnOfferTag = view.directPurchaseProduct.isProductOnOffer;

            if (!productOnOfferTag)
            {
                view.purchaseAmountLabelNoSale.text = view.directPurchaseProduct.cost.formattedPriceAmount;
                view.purchaseAmountLabelSale.hide();
                view.slashedPrice.hide();
            }
            else if (productOnOfferTag == productOnOffer)
            {
                view.purchaseAmountLabelSale.text = view.directPurchaseProduct.cost.formattedPriceAmount;
                view.slashedPriceLabel.text = view.directPurchaseProduct.cost.baseFormattedPriceAmount;
                view.purchaseAmountLabelNoSale.hide();
            }
        }

        private void setPercentageText()
        {
            // Zero or negative values hide the badge entirely.
            if (view.directPurchaseProduct.percentageFree <= 0)
            {
                view.packPercentageOff.hide();
                return;
            }

            // When the product has no text of its own, the label's current text is used as the
            // localization key; the %amount% placeholder then receives the number, for example 20.
            view.packPercentageOffLabel.text = string.IsNullOrEmpty(view.directPurchaseProduct.percentageOffText) ? TextLocalizer.current.getText(view.packPercentageOffLabel.text) : TextLocalizer.current.getText(view.directPurchaseProduct.percentageOffText);
            view.packPercentageOffLabel.replaceTextParameters(new Dictionary<string, string>(){ {"%amount%", TextLocalizer.current.getTextForInt(view.directPurchaseProduct.percentageFree)} });
        }

        #endregion

        #region operationcompletion

        private void onSaleTimerFinished()
        {
            view.timerView.hide();

            playOutroAndCloseView();

            // force a refresh.
            this.dispatcher.Dispatch("RestServiceCommandEvent_GetLobby", new RestServiceCommandEvent("RestServiceCommandEvent_GetLobby"));
        }

        private void onPurchaseCancelledFromInProgressDialog(IEvent payload)
        {
            // Removed first so a later press of the dialog's close button does not run this again.
            _purchaseInProgressDialog.removeListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
            mtxService.onPurchaseCancelledFromInProgressDialog(payload);

            playOutroAndCloseView();
        }
        #endregion

        #region viewcreation
        private void onBuyButtonClick(IEvent payload)
        {
            // Disabled at once so a second click cannot start another purchase.
            view.buyButton.enabled = false;
            mtxService.onPurchaseStart(view.directPurchaseProduct);
            Action<bool, RewardList> purchaseEndCallback =  (bool isTransactionSuccessful, RewardList rewardList) =>
            {
                // Runs once for either result, closing the popup whether or not the transaction
                // succeeded.
                playOutroAndCloseView();
                };
            mtxService.purchaseEnded.AddOnce(purchaseEndCallback);

            _purchaseInProgressDialog = mtxService.purchaseInProgressDialog;
            // The in-progress dialog's close button cancels through
            // onPurchaseCancelledFromInProgressDialog.
            _purchaseInProgressDialog.addListener(PurchaseInProgressDialogView.CLOSE_BUTTON_PRESSED, onPurchaseCancelledFromInProgressDialog);
            mtxService.requestPurchaseItem(authService.sessionToken, mtxService.purchasedProduct.id, mtxService.purchasedProduct.cost.priceCurrency);
        }

        private void onCloseButtonClick(IEvent payload)
        {
            view.closeButton.enabled = false;
            // Removed here because closeView calls onViewCloseActions directly at the end of the
            // outro.
            view.removeListener("Dialog_Closing", onViewCloseActions);
            playOutroAndCloseView();
        }

        /// <summary>
        /// Called by closeView on every close path and also as the Dialog_Closing listener;
        /// removing the listener first keeps a later Dialog_Closing from running it again.
        /// </summary>
        private void onViewCloseActions(IEvent payload)
        {
            view.removeListener("Dialog_Closing", onViewCloseActions);
            this.analyticsQueueManager.analyticsQueue.dispatchAction("analytics_purchase_complete", new Dictionary<string, object>(){{"purchase_failed", true}});
            //enable top HUD buttons again once the popup closes
            mainViewManager.topHUDView.setButtonState(true, true, true, true);
        }
        #endregion

        #region helper_functions

        private void setDPProductPriceAndOffer()
        {
            NimbleBridge_MTXCatalogItem productPrice = NimbleManager.GetInstance().GetCatalogItem(view.directPurchaseProduct.platformProductId);
            // If the store has no catalog entry, or the product has no cost, the configured price
            // is kept unchanged.
            if (productPrice == null)
            {
                return;
            }

            if(view.directPurchaseProduct.cost == null)
            {
                return;
            }

            view.directPurchaseProduct.cost.setPrice(productPrice.GetPriceWithCurrencyAndFormat(), productPrice.GetPriceWithCurrencyAndFormat(),
                productPrice.GetPriceDecimal());

            // The base price is replaced only for offers whose base pack has a catalog entry;
            // otherwise the existing base price stays.
            if (view.directPurchaseProduct.isProductOnOffer)
            {
                NimbleBridge_MTXCatalogItem productWithBasePrice = setBasePriceForDPItem(view.directPurchaseProduct.basePackId);
                if (productWithBasePrice == null)
                {
                    return;
                }
                view.directPurchaseProduct.cost.setBasePrice(productWithBasePrice.GetPriceWithCurrencyAndFormat(), productWithBasePrice.GetPriceDecimal());
            }
        }
        /// <summary>
        /// Finds the first catalog product whose id matches basePackItemID exactly, then looks up
        /// its store entry; returns null when nothing matches.
        /// </summary>
        private NimbleBridge_MTXCatalogItem setBasePriceForDPItem(string basePackItemID)
        {
            NimbleBridge_MTXCatalogItem productWithBasePackPrice = null;
            List<StoreProductImpl> storeProductItems = mtxService.getProductCatalog();

            foreach(StoreProductImpl storeItem in storeProductItems)
            {
                if(string.Equals(storeItem.id, basePackItemID))
                {
                    productWithBasePackPrice = NimbleManager.GetInstance().GetCatalogItem(storeItem.platformProductId);
                    break;
                }
            }

            return productWithBasePackPrice;
        }

        private void playOutroAndCloseView()
        {
            // closeView runs only after the outro finishes, so the view stays up during the
            // animation.
            view.introOutroAnimation.playDisplayState("outro", closeView);
        }

        private void closeView(IDisplayElement element)
        {
            onViewCloseActions(null);
            view.close();
        }

        #endregion
    }

}
