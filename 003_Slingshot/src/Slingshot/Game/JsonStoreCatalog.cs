/*
 * Defines the plain data shapes that the store catalog JSON is deserialized into with Newtonsoft's
 * JsonConvert, as MTXController.parseStoreCatalogData does. JsonStoreCatalog is the root and holds
 * item lists, sales and a map of pack ids, and Items carry their Rewards. Public fields are
 * matched to JSON keys by name, so renaming a field changes which key it reads. Keys missing from
 * the JSON leave lists and strings null and numbers and bools at their defaults.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Slingshot.Game
{
    /// <summary>
    /// Callers must check purchasableItems, sales, platformItemIds and miniStoreItems for null,
    /// since any of them is null when the JSON lacks that key.
    /// </summary>
    public class JsonStoreCatalog
    {
        public PurchasableItem              purchasableItems;
        public List<Sales>                  sales;
        /// <summary>
        /// Maps a string key to a Pack, which in turn holds product ids per device type.
        /// </summary>
        public Dictionary<string, Pack>     platformItemIds;
        public PurchasableItem              miniStoreItems;
        public string                       activeMSafeItemId;
        public bool                         showVideoAds;
        /// <summary>
        /// A long, so large coin values in the JSON do not overflow while being read.
        /// </summary>
        public long                         coinsVideoReward;
        public bool                         showMSafe;
    }

    /// <summary>
    /// Holds two alternative product id strings; these types do not choose between them.
    /// </summary>
    public class ProdId
    {
        public string   NA_ID;
        public string   ROW_ID;
    }

    /// <summary>
    /// A string-keyed dictionary of ProdId that adds lookup by DeviceType.
    /// </summary>
    public class Pack : Dictionary<string, ProdId>
    {
        public Pack()
        {
        }

        /// <summary>
        /// Looks up the entry under _type.ToString(), so JSON keys must match the enum member names
        /// exactly; a missing key returns null instead of throwing KeyNotFoundException. The 'new'
        /// hides the inherited string indexer only for this argument type, so string lookups still
        /// work.
        /// </summary>
        public new ProdId this[DeviceType _type]
        {
            get
            {
                ProdId p;
                this.TryGetValue(_type.ToString(), out p);
                return p;
            }

            set
            {}
        }
    }

    public class PurchasableItem
    {
        public List<Item>   items;
    }

    /// <summary>
    /// Versions and platform are kept as raw strings; no comparison is done in these types.
    /// </summary>
    public class ClientVersion
    {
        //The minimum version that can see this sale
        public string       minVersion;

        //The maximum version that can see this sale
        public string       maxVersion;
        
        //Which platforms does this sale appear on
        public string       platform;
    }

    public class SpinXp
    {
        //The name of the game that the XP multipler applies to
        public string       location;

        //The amount to multiply the XP gained by
        public int          value;        
    }

    /// <summary>
    /// Start and end dates are raw strings here, and the active flag is read as given with no check
    /// against the dates.
    /// </summary>
    public class Sales
    {
        public List<SpinXp> spinxp_multipliers;
        public List<Item>   items;
        public string       startDate;
        public string       endDate;
        public string       lobbyMessage;
        public bool         active;
        public string       id;
        public List<ClientVersion> client_versions;
        public bool         diamond_price_sale;
        public bool         coin_price_sale;
        public bool         timerVisible;
        public string       highlightText;
    }

    /// <summary>
    /// A reward pairs its type with a current and a base value, both doubles.
    /// </summary>
    public class Reward
    {
        public string       type;
        public double       value;
        public double       baseValue;
        public string       refKey;
    }

	/// <summary>
	/// Item dates are raw strings like those on Sales; weight and percentage_free are plain ints
	/// with no range checks.
	/// </summary>
	public class Item
	{
        public List<Reward> rewards;
        public string       icon;
        public string       direct_txn_icon;
        public bool         invisible;
        public int          weight;
        public string       reportedPrice;
        public string       id;
        public int          percentage_free;
        public string       item_highlight_text;
        public string       item_percent_off_text;
        public string       reportedCurrency;
        public string       startDate;
        public string       endDate;
        public string       background_img;
        public string       basePackId;
	}

}
