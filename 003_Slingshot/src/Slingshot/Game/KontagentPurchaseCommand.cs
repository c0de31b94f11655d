/*
 * Turns one purchased store product into three analytics events. Execute reads the product from
 * the event data, and registerPurchaseAnalyticsEvents submits a revenue event with submitEvent,
 * then two economy events with submitEventWithAutoParameters, which also pull level, coins,
 * diamonds and timestamp from the player models. The reward currency decides which of the coins or
 * diamonds purchased keys gets the amount, and a fixed table maps currency and amount to a package
 * name.
 */
using System;
using Newtonsoft.Json.Linq;
using Slingshot.Assets;
using Slingshot.Core;
using Lanmefen.Logging;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    class KontagentPurchaseCommand : EventCommand
    {
        private StoreProductImpl _purchasedProduct;
        private URLResourceLoader _catalogJsonLoader;

        [Inject]
        public AnalyticsService _analyticsService {get;set;}

        [Inject]
        public IScreenNavigationContext _screenNavigationContext {get;set;}

        [Inject]
        public CascadeConfigModel _cascadeConfigModel {get;set;}
        
        /// <summary>
        /// string.Format fills {0} in the joined string with env, so env "prod" yields the base URL
        /// followed by "config/dynamic/prod/store-catalog.json"; any braces in the base URL are
        /// also read as format items.
        /// </summary>
        private string getStoreCatalogUrl(string env)
        {
            string baseUrl = _cascadeConfigModel.bootstrapConfig.asset_config.server_asset_base_url;
            string filePath = "config/dynamic/{0}/store-catalog.json";
            string output = baseUrl + filePath;
            return string.Format(output, env);
        }

        public override void Execute()
        {
            // A data object that is not a StoreProductImpl becomes null, and no events are sent.
            _purchasedProduct = evt.data as StoreProductImpl;
            try
            {
                if (_purchasedProduct != null)
                {
                    registerPurchaseAnalyticsEvents();

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so a failure after the first submit leaves
                // the earlier events already queued.
                Logger.LogError(LogGroups.Gameplay, ex.ToString());
            }
        }

        private void registerPurchaseAnalyticsEvents()
        {
            // Every purchase is reported as "recurrent"; nothing in this method tells a first
            // purchase apart.
            string recurrence = "recurrent";
            string location = _screenNavigationContext.getCurrentScreenKey();
			// The screen key "s1" is reported as "lobby"; every other key is sent unchanged.
			if (location == "s1") { location = "lobby"; }
            
            string id = _purchasedProduct.id;
            string amount = _purchasedProduct.cost.rewardAmount.ToString();
            string category = _purchasedProduct.cost.rewardCurrency;
            
            string price = _purchasedProduct.reportedPrice;
            // An empty price is only logged and still sent; a null price skips this check.
            if(price == string.Empty)
            {
                Logger.LogError(LogGroups.Gameplay,">>>>>>>>>>> Problem in getting price of the product >>>>>>>>>> " );
            }
            string currency = _purchasedProduct.reportedCurrency;
            // The product id is sent under the category key, while the reward currency only
            // chooses keys and the package name.
            string currencyCode = _purchasedProduct.id;

            // for the kontagent_revenueTracking Event
            System.Collections.Generic.List<AnalyticsData> kontagentRevenueData = new System.Collections.Generic.List<AnalyticsData>();
            kontagentRevenueData.Add(new AnalyticsData(price,       AnalyticsParameter.PRICE));
            kontagentRevenueData.Add(new AnalyticsData(currency,    AnalyticsParameter.CURRENCY));
            // The source is always "store" for this command.
            kontagentRevenueData.Add(new AnalyticsData("store",     AnalyticsParameter.SOURCE));
            kontagentRevenueData.Add(new AnalyticsData(currencyCode,AnalyticsParameter.CATEGORY));
            kontagentRevenueData.Add(new AnalyticsData(amount,      AnalyticsParameter.AMOUNT));
            
            // Submitted first and with no automatic parameters, so this event carries only the
            // five entries above.
            _analyticsService.submitEvent(AnalyticsEvents.REVENUE_TRACKING, kontagentRevenueData);
            

            // for the custom_economy_purchase Event
            System.Collections.Generic.List<AnalyticsData> customEconomyPurchaseData = new System.Collections.Generic.List<AnalyticsData>();
            customEconomyPurchaseData.Add(new AnalyticsData(recurrence,  AnalyticsParameter.RECURRENCE));
            customEconomyPurchaseData.Add(new AnalyticsData(location,   AnalyticsParameter.LOCATION));
            customEconomyPurchaseData.Add(new AnalyticsData(id,         AnalyticsParameter.ID));
            // Any currency other than "COINS" counts as diamonds: category "COINS" with amount
            // "52000" sends coins_purchased "52000" and diamonds_purchased "0", and the two keys
            // swap for any other currency.
            customEconomyPurchaseData.Add(new AnalyticsData(amount,     category == "COINS" ? AnalyticsParameter.COINS_PURCHASED : AnalyticsParameter.DIAMONDS_PURCHASED));
            customEconomyPurchaseData.Add(new AnalyticsData("0",        category == "COINS" ? AnalyticsParameter.DIAMONDS_PURCHASED : AnalyticsParameter.COINS_PURCHASED));
            customEconomyPurchaseData.Add(new AnalyticsData(price,      AnalyticsParameter.PRICE));
            customEconomyPurchaseData.Add(new AnalyticsData(currency,   AnalyticsParameter.CURRENCY));
            // level, coins, diamonds and timestamp are added automatically
            
            _analyticsService.submitEventWithAutoParameters(AnalyticsEvents.ECONOMY_PURCHASE, new System.Collections.Generic.List<string>{AnalyticsParameter.LEVEL, AnalyticsParameter.COINS, AnalyticsParameter.DIAMONDS, AnalyticsParameter.TIMESTAMP}, customEconomyPurchaseData);
            
            // for the custom_economy_purchase_package Event
            System.Collections.Generic.List<AnalyticsData> customEconomyPurchasePackage = new System.Collections.Generic.List<AnalyticsData>();
            // Gets null when the currency and amount pair is not in the table.
            customEconomyPurchasePackage.Add(new AnalyticsData(packageNameFromProductTypeAndPrice(category, amount), AnalyticsParameter.PACKAGE_NAME));
            customEconomyPurchasePackage.Add(new AnalyticsData(location,                AnalyticsParameter.LOCATION));
            customEconomyPurchasePackage.Add(new AnalyticsData(id,                      AnalyticsParameter.ID));
            customEconomyPurchasePackage.Add(new AnalyticsData(amount,                  category == "COINS" ? AnalyticsParameter.COINS_PURCHASED : AnalyticsParameter.DIAMONDS_PURCHASED));
            customEconomyPurchasePackage.Add(new AnalyticsData("0",                     category == "COINS" ? AnalyticsParameter.DIAMONDS_PURCHASED : AnalyticsParameter.COINS_PURCHASED));
            customEconomyPurchasePackage.Add(new AnalyticsData(price,                   AnalyticsParameter.PRICE));
            customEconomyPurchasePackage.Add(new AnalyticsData(currency,                AnalyticsParameter.CURRENCY));
            // level, coins, diamonds and timestamp are added automatically
            
            _analyticsService.submitEventWithAutoParameters(AnalyticsEvents.ECONOMY_PURCHASE_PACKAGE, new System.Collections.Generic.List<string>{AnalyticsParameter.LEVEL, AnalyticsParameter.COINS, AnalyticsParameter.DIAMONDS, AnalyticsParameter.TIMESTAMP}, customEconomyPurchasePackage);
        }


        /// <summary>
        /// Matches exact strings: ("COINS", "52000") gives "Coin3", but ("DIAMONDS", "2200") or
        /// "52,000" gives null; the table is rebuilt on each call.
        /// </summary>
        private string packageNameFromProductTypeAndPrice(string productType, string productAmount) {
            System.Collections.Generic.Dictionary<string,System.Collections.Generic.Dictionary<string,string>> map = new System.Collections.Generic.Dictionary<string,System.Collections.Generic.Dictionary<string,string>> {
                {
                    "COINS", new System.Collections.Generic.Dictionary<string,string> {
                        {"2000000", "Coin6"},
                        {"525000", "Coin5"},
                        {"150000", "Coin4"},
                        {"52000", "Coin3"},
                        {"12000", "Coin2"},
                        {"2200", "Coin1"}
                    }
                },
                {
                    "DIAMONDS", new System.Collections.Generic.Dictionary<string,string> {
                        {"1650", "Diamond6"},
                        {"750", "Diamond5"},
                        {"250", "Diamond4"},
                        {"115", "Diamond3"},
                        {"55", "Diamond2"},
                        {"10", "Diamond1"}
                    }
                }
            };
            if (map.ContainsKey(productType) && map[productType].ContainsKey(productAmount)) {
                return map[productType][productAmount];
            }
            return null;
        }
    }
}
