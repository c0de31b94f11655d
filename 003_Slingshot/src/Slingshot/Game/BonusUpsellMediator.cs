/*
 * Connects the bonus upsell dialog to the player's balances. Once the view is initialized, it
 * hooks up the accept and decline buttons and shows the retry cost and currency icon from
 * BonusUpsellModel. Accept checks the matching balance in BasePlayerModel. If the balance covers
 * the cost, a save delta is recorded, the balance is reduced, the accept event is dispatched and
 * the dialog closes; otherwise the store opens on that currency's tab and the dialog stays up.
 * Decline dispatches its event and closes.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

using Slingshot.Core;

namespace Slingshot.Game
{
    public class BonusUpsellMediator : EventMediator
    {
        [Inject] public BonusUpsellModel _model { get; set; }
        [Inject] public Slingshot.Save.SaveDeltaHelper _saveHelper { get; set; }
        [Inject] public BasePlayerModel _playerModel { get; set; }

        [Inject] public BonusUpsellView _bonusUpsellView { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            // Wiring waits for callWhenInitialized because the handler reads acceptBtn, declineBtn
            // and the amount label, which the view prepares in onInitialize.
            _bonusUpsellView.callWhenInitialized(setupComponentsAndDispatch);
        }

        private void setupComponentsAndDispatch(params object[] args)
        {
            _bonusUpsellView.acceptBtn.addListener(BonusUpsellView.ACCEPT_BUTTON_HIT,
                acceptButtonPressed);
            _bonusUpsellView.declineBtn.addListener(BonusUpsellView.DECLINE_BUTTON_HIT,
                declineButtonPressed);

            _bonusUpsellView.setRetryAmount(_model.retryCost);
            _bonusUpsellView.setRetryCurrencySymbol(_model.retryCostType);
        }

        private void acceptButtonPressed(IEvent event_)
        {
            // Example: a cost of 10 diamonds with 25 held records a delta of -10, leaves 15 and
            // closes the dialog; with 5 held the store opens and nothing is dispatched. A cost
            // type matching neither constant does nothing at all.
            bool canPurchase = false;
            if (string.Equals(_model.retryCostType, BonusUpsellView.DIAMONDS_TYPE))
            {
                if (_playerModel.diamonds >= _model.retryCost)
                {
                    batchChange();
                    _playerModel.diamonds -= (ulong)_model.retryCost;
                    canPurchase = true;
                }
                else
                {
                    openStore(StoreModel.storeCategories.diamonds);
                }
            }

            if (_model.retryCostType == BonusUpsellView.COINS_TYPE)
            {
                if (_playerModel.coins >= _model.retryCost)
                {
					batchChange();
                    _playerModel.coins -= _model.retryCost;
                    canPurchase = true;
                }
                else
                {
                    openStore(StoreModel.storeCategories.coins);
                }
            }

            if (canPurchase)
            {
                dispatcher.Dispatch(BonusUpsellEvents.ACCEPT_BONUS_UPSELL_RETRY);
                _bonusUpsellView.close();
            }
        }

		private void batchChange()
		{
			// The cost is negated before it is recorded, and this runs before the balance is
			// reduced by the caller.
			_saveHelper.beginPickerBonusRetryChange(_model.mode, _model.pickerLevel, true,
				_model.retryCostType, _model.retryCost * -1);
			_saveHelper.batchChange();
		}

		private void openStore(StoreModel.storeCategories tab)
		{
    		dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false, new Dictionary<string, object>
			{
				{ "tab", tab}
			}));
		}

        private void declineButtonPressed(IEvent event_)
        {
            dispatcher.Dispatch(BonusUpsellEvents.DECLINE_BONUS_UPSELL_RETRY);
            _bonusUpsellView.close();
        }
    }
}
