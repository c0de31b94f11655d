/*
 * Holds the reward and price details for one store item, which the rest of the store code fills in
 * through setter methods and reads back through read-only properties. Rewards, price and base
 * price are each written by their own setter, so they can be set in any order and at different
 * times. Values not yet set keep their defaults: 0 for amounts and the empty string for text.
 */
namespace Slingshot.Game
{
    public class ItemCost
    {
        /// <summary>
        /// The current and base reward amounts are stored side by side as doubles and are always
        /// written together by setReward.
        /// </summary>
        double _rewardAmount;
        double _baseRewardAmount;
        /// <summary>
        /// The price amount is a float; MTXController fills it from the platform catalog item's
        /// decimal price after a catalog load.
        /// </summary>
        float _priceAmount;
        float _basePriceAmount;

        /// <summary>
        /// Starting every string at the empty string means the getters return "" rather than null
        /// before a setter runs, unless a setter is itself given null.
        /// </summary>
        string _rewardCurrency = string.Empty;
        string _rewardFormattedAmount = string.Empty;
        string _baseRewardFormattedAmount = string.Empty;

        string _priceCurrency = string.Empty;
        string _priceFormattedAmount = string.Empty;
        string _basePriceFormattedAmount = string.Empty;

        string _refr = string.Empty;
		
		public ItemCost()
        {
        }

        /// <summary>
        /// Overwrites all four reward values in one call, with no checks on the amounts or
        /// currency.
        /// </summary>
        public void setReward(string rewardFormattedAmount, string rewardCurrency, double rewardAmount, double baseRewardAmount)
        {
            _rewardFormattedAmount = rewardFormattedAmount;
            _rewardCurrency = rewardCurrency;
            _rewardAmount = rewardAmount;
            _baseRewardAmount = baseRewardAmount;
        }

        /// <summary>
        /// Leaves the base price untouched, so a price update does not erase a base price stored
        /// earlier.
        /// </summary>
        public void setPrice(string priceFormattedAmount, string priceCurrency, float priceAmount)
        {
            _priceFormattedAmount = priceFormattedAmount;
            _priceCurrency = priceCurrency;
            _priceAmount = priceAmount;
        }

        /// <summary>
        /// Sets only the base price pair; the currency is shared with setPrice and is not changed
        /// here.
        /// </summary>
        public void setBasePrice(string priceFormattedAmount, float priceAmount)
        {
            _basePriceFormattedAmount = priceFormattedAmount;
            _basePriceAmount = priceAmount;
        }

        /// <summary>
        /// Stores the reference string as given; the refr property returns it unchanged.
        /// </summary>
        public void setRef(string refr)
        {
            _refr = refr;
        }

        public string formattedRewardAmount
        {
            get { return _rewardFormattedAmount; }
        }

        public string formattedPriceAmount
        {
            get { return _priceFormattedAmount; }
        }

        public string baseFormattedRewardAmount
        {
            get { return _baseRewardFormattedAmount; }
        }

        public string baseFormattedPriceAmount
        {
            get { return _basePriceFormattedAmount; }
        }

        public string rewardCurrency
        {
            get { return _rewardCurrency; }
        }

        public double rewardAmount
        {
            get { return _rewardAmount; }
        }

        public double baseRewardAmount
        {
            get { return _baseRewardAmount; }
        }

        public string priceCurrency
        {
            get { return _priceCurrency; }
        }

        public float priceAmount
        {
            get { return _priceAmount; }
        }

        public float basePriceAmount
        {
            get { return _basePriceAmount; }
        }

        public string refr
        {
            get { return _refr; }
        }
    }
}
