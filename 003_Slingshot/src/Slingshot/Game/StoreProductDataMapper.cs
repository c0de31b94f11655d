/*
 * Turns a JSON store catalog into product objects and sale records. The caller sets data and then
 * calls parse with the region and client version. parse rebuilds the product lists and adds a
 * StoreSale for each sale that matches the device platform and client version. A sale that is
 * running, or starts within 20 minutes, also has its terms applied to the matching purchasable
 * products through addSaleItems. The query methods read the stored sales list, and parse
 * dispatches "TopHUDView_sales_updated" so listeners can refresh.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace Slingshot.Game
{
	class StoreProductDataMapper
	{
		// ------ props ------ //
		public const string DEFAULT_LOBBY_MESSAGE = "";
		/// <summary>
		/// Set through data; parse does nothing while it is null.
		/// </summary>
		private JsonStoreCatalog _jsonStoreCatalog;

		/// <summary>
		/// Holds every catalog product, with or without platform ids. _parsedDataCollection below
		/// holds only those that have platform ids.
		/// </summary>
		private List<StoreProductImpl> _parsedFullDataCollection;
		private List<StoreProductImpl> _parsedDataCollection;
		private List<StoreProductImpl> _parsedMiniStoreItems;
		private StoreProductImpl _parsedMSafeItem;
		/// <summary>
		/// Created once with the mapper. parse adds to it and does not clear it.
		/// </summary>
		private List<StoreSale> _sales = new List<StoreSale>();
		private SaleGlobalTimerData _globalTimerData;

		// ------ methods ------ //

		public IEventDispatcher dispatcher;

		public StoreProductDataMapper( IEventDispatcher aDispatcher )
		{
			dispatcher = aDispatcher;

		}

		public JsonStoreCatalog data
		{
			set
			{
				_jsonStoreCatalog = value;
			}
		}

		/// <summary>
		/// Checks every sale whose window contains curDate, with the start inclusive and the end
		/// exclusive. If several match, the last one in the list sets the flags. The spin XP flag
		/// changes only when that sale has a non-null multiplier list.
		/// </summary>
		public StoreOnSaleCheck isSaleOn(UInt64 curDate)
		{
			int len = _sales.Count;
			StoreOnSaleCheck onSaleCheck = new StoreOnSaleCheck();

			for (int i=0; i<len; ++i)
			{
				StoreSale sale = _sales[i];
				UInt64 sDate = sale.startDate;
				UInt64 eDate = sale.endDate;

				if(curDate >= sDate && curDate < eDate)
				{
					onSaleCheck.CoinsSale = sale.containsCoins;
					onSaleCheck.DiamondsSale = sale.containsDiamonds;

					if(sale.spinXpMultipliers != null)
					{
						onSaleCheck.SpinXpMultipliersPromo = (sale.spinXpMultipliers.Count > 0);
					}
				}
			}

			return onSaleCheck;
		}

		/// <summary>
		/// Packs a dotted version into one integer at 1000 per place. Example: "1.2.3" gives 3 +
		/// 2×1000 + 1×1000000 = 1002003. A part that does not parse counts as 0, so "1.x.3" gives
		/// 1000003. Parts of 1000 or more spill into the next place.
		/// </summary>
		private int getVersionNumber(string version)
		{
			const int MULTIPLIER = 1000;
			string[] nums = version.Split('.');
			int length = nums.Length;
			int multValue = 1;
			int result = 0;
			for(int i=length-1; i>=0; --i)
			{
				string val = nums[i];
				int num;
				try
				{
					num = Int32.Parse(val);
					num *= multValue;
				}
				catch (Exception e)
				{
					num = 0;
				}
				result += num;
				multValue *= MULTIPLIER;
			}
			return result;
		}

		/// <summary>
		/// Compares only the first reward type of each item, ignoring case. A null list returns
		/// false.
		/// </summary>
		private bool containsCurrency(List<Item> items, string currencyCheck)
		{
			if(items != null)
			{
				for(int i = 0; i< items.Count; ++i)
				{
					Item item = items[i];
					string rCurrency = item.rewards[0].type;

					if(rCurrency.ToLower() == currencyCheck.ToLower())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Apply the sale data to the matching store items.
		/// </summary>
		public void addSaleItems(List<Item> items, UInt64 startDate, UInt64 endDate, bool onSale)
		{
			// For each sale item, finds the first purchasable product with the same id and the
			// same cost currency, and applies the sale to it. Items with no match are skipped.
			int itemLength = items.Count;
			int len = _parsedDataCollection.Count;
			for(int k = 0; k < itemLength; ++k)
			{
				Item cItem = items[k];
				string cItemId = cItem.id;
				string cItemReward = cItem.rewards[0].type;
				bool cItemInvisible = false;
				if(cItem.invisible)
				{
					cItemInvisible = cItem.invisible;
				}

				for(int i = 0; i < len; ++i)
				{
					StoreProductImpl cData = _parsedDataCollection[i];

					if (cData.cost.rewardCurrency == cItemReward && cData.id == cItemId)
					{
						// get sale start and end dates
						UInt64 cItemStartDate = string.IsNullOrEmpty(cItem.startDate) ? 0 : (UInt64)DateUtilsPlus.parseW3CDTF(cItem.startDate).Ticks/10000;
						UInt64 cItemEndDate = string.IsNullOrEmpty(cItem.endDate) ? 0 : (UInt64)DateUtilsPlus.parseW3CDTF(cItem.endDate).Ticks/10000;

						// determine if the item is on "pack sale" meaning the pack of non-currency items are on sale 20% off (for example!)
						bool cItemOnPackSale = onSale;
						if(onSale && cItemStartDate != 0)
						{
							UInt64 tt = (UInt64)Singleton<ServerTime>.Instance.getTime();
							cItemOnPackSale = (tt >= cItemStartDate && tt <= cItemEndDate);
						}

						// The sale's own dates become the sale window, and the item's dates become
						// the pack window.
						cData.setSale(cItem.percentage_free, startDate, endDate, cItem.rewards, cItem.item_highlight_text,
							cItem.icon, cItem.direct_txn_icon, cItemOnPackSale, cItemInvisible, cItem.item_percent_off_text, cItem.background_img,
							cItemStartDate, cItemEndDate);
						break;

					}
				}
			}
		}
		/// <summary>
		/// Iterates thru the data and parses the json.
		/// </summary>
		public void parse ( string devicePlatformRegion, string clientVersion )
		{
			// Each parse starts with fresh product lists, a new timer data object and no mSafe
			// item.
			if ( _jsonStoreCatalog != null)
			{
				_parsedDataCollection = new List<StoreProductImpl>();
				_parsedFullDataCollection = new List<StoreProductImpl>();
				_parsedMiniStoreItems = new List<StoreProductImpl>();
				_parsedMSafeItem = null;
				_globalTimerData = new SaleGlobalTimerData();

				List <Item> products = _jsonStoreCatalog.purchasableItems.items;
				Dictionary<string, Pack> platformIdsDict = _jsonStoreCatalog.platformItemIds;
				int length = products.Count;

				// Parse out the regular store items
				for (int i = 0; i < length; ++i)
				{
					// Products with no platform ids go only into the full list and cannot be
					// bought through a platform id.
					if( !platformIdsDict.ContainsKey(products[i].id))
					{
						StoreProductImpl nonPurchasableProduct = new StoreProductImpl( products[i], null, devicePlatformRegion );
						_parsedFullDataCollection.Add(nonPurchasableProduct);
					}
					else
					{
						Pack platformIds = platformIdsDict[products[i].id];
						StoreProductImpl product = new StoreProductImpl(products[i], platformIds, devicePlatformRegion);
						_parsedDataCollection.Add(product);
						_parsedFullDataCollection.Add(product);
						// The first purchasable product whose id equals activeMSafeItemId becomes
						// the mSafe item.
						if (_parsedMSafeItem == null && string.Equals(_jsonStoreCatalog.activeMSafeItemId, product.id))
							_parsedMSafeItem = product;
					}
				}

				if (_jsonStoreCatalog.miniStoreItems != null )
				{
					products = _jsonStoreCatalog.miniStoreItems.items;
					length = products.Count;
					// Parse out Mini Store items
					for (int i = 0; i < length; ++i)
					{
						// A mini-store item without platform ids is logged and left out.
						if(!platformIdsDict.ContainsKey(products[i].id))
						{
							Logger.LogError(LogGroups.MTX, "Could not find " + products[i].id + " in platformItemsIds.");
						}
						else
						{
							Pack platformIds = platformIdsDict[products[i].id];
							StoreProductImpl miniStoreProduct = new StoreProductImpl(products[i], platformIds, devicePlatformRegion);

							// Pack and sale dates are set only when both strings are present and
							// the parsed times differ.
							if(!(String.IsNullOrEmpty(products[i].startDate) || String.IsNullOrEmpty(products[i].endDate)))
							{
								UInt64 startDate = (UInt64)DateUtilsPlus.parseW3CDTF(products[i].startDate).Ticks/10000;
								UInt64 endDate = (UInt64)DateUtilsPlus.parseW3CDTF(products[i].endDate).Ticks/10000;

								if(startDate != endDate)
								{
									miniStoreProduct.packStartDate = startDate;
									miniStoreProduct.packEndDate = endDate;
									miniStoreProduct.saleStartDate = startDate;
									miniStoreProduct.saleEndDate = endDate;
								}
							}

							_parsedMiniStoreItems.Add(miniStoreProduct);
						}
					}
				}

				List<Sales> salesCollection = _jsonStoreCatalog.sales;
				if (salesCollection != null)
				{
					int salesColLength = salesCollection.Count;
					for (int k = 0; k < salesColLength; ++k)
					{
						Sales curSale = salesCollection[k];
						UInt64 sstartDate = (UInt64)DateUtilsPlus.parseW3CDTF(curSale.startDate).Ticks/10000;
						UInt64 sendDate = (UInt64)DateUtilsPlus.parseW3CDTF(curSale.endDate).Ticks/10000;

						// You're on sale isn't taking into account time to next sale so when the sale hasn't started onSale should be false
						UInt64 currentTime = (UInt64)Singleton<ServerTime>.Instance.getTime();
						// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. The
						// start is inclusive and the end exclusive.
						bool onSale = (currentTime >= sstartDate && currentTime < sendDate);

						// Check for "soon coming" sales expiry.
						// If the present time is within 20mins of a sale, still show it as a sale is on.
						bool onSaleSoon = (currentTime + 20UL*60UL*1000UL >= sstartDate && currentTime < sendDate);

						string saleLobbyMessage = curSale.lobbyMessage != null ? curSale.lobbyMessage : string.Empty;

						List<ClientVersion> clientVersions = curSale.client_versions;
						if(onSale || onSaleSoon)
						{
							// If more than one sale is on or soon, the last one in the collection
							// sets the timer data.
							_globalTimerData.timerVisible = curSale.timerVisible;
							_globalTimerData.highlightText = curSale.highlightText;
						}

						int clientVersionLen = clientVersions.Count;
						for(int g = 0; g<clientVersionLen; ++g)
						{
							ClientVersion versionRange = clientVersions[g];
							// A platform of "ALL" matches in any case; any other platform must
							// equal the device platform exactly.
							if(versionRange.platform.ToUpper() == "ALL" || versionRange.platform == RestServiceCommand.getDevicePlatform())
							{
								int minVer = getVersionNumber(versionRange.minVersion);
								int maxVer = getVersionNumber(versionRange.maxVersion);
								int clientVer = getVersionNumber(clientVersion);
								bool containsCoins = curSale.coin_price_sale || containsCurrency(curSale.items, "coins");
								bool containsDiamonds = curSale.diamond_price_sale || containsCurrency(curSale.items, "diamonds");

								// The version range is inclusive at both ends; for example, client
								// 1002003 matches a range from 1000000 to 1002003.
								if (clientVer >= minVer && clientVer <= maxVer)
								{
									StoreSale storeSale = new StoreSale(sstartDate, sendDate, containsCoins, containsDiamonds, saleLobbyMessage, curSale.spinxp_multipliers);
									_sales.Add(storeSale);

									// The update is dispatched once for each sale added. If the
									// collection is empty or missing, it is dispatched once below;
									// a non-empty collection that adds nothing dispatches nothing.
									dispatcher.Dispatch("TopHUDView_sales_updated");

									if(onSale || onSaleSoon)
									{
										if (curSale.items != null)
										{
											// A sale that is only soon passes onSale as false, so
											// setSale stores its terms in the product's future
											// fields.
											addSaleItems(curSale.items, sstartDate, sendDate, onSale);
										}
									}
								}
							}
						}
					}
					if(salesColLength == 0)
					{
						dispatcher.Dispatch("TopHUDView_sales_updated");
					}
				}
				else //clearing the local cache if there is no sales
				{
					dispatcher.Dispatch("TopHUDView_sales_updated");
				}
			}
		}

		public List<StoreProductImpl> parsedDataCollection
		{
			get { return _parsedDataCollection; }
		}

		public List<StoreProductImpl> parsedFullDataCollection
		{
			get {return _parsedFullDataCollection; }
		}

		public List<StoreProductImpl> parsedMiniStoreItems
		{
			get { return _parsedMiniStoreItems; }
		}

		public SaleGlobalTimerData parsedSaleGlobalTimerData
		{
			get { return _globalTimerData; }
		}

		public bool canshowVideoAds
		{
			get { return _jsonStoreCatalog.showVideoAds; }
		}

		public bool shouldShowMSafe
		{
			get { return _jsonStoreCatalog.showMSafe; }
		}

		public double videoRewardAmount
		{
			// Converts the catalog's coin video reward to a double.
			get{ return Convert.ToDouble(_jsonStoreCatalog.coinsVideoReward); }
		}
		
		public StoreProductImpl activeMSafeItem
		{
			get { return _parsedMSafeItem; }
		}

		/// <summary>
		/// Returns an empty string when no sale is on or starting within 20 minutes.
		/// </summary>
		public string getLobbyMessage()
		{
			StoreSale curSale = getActiveSale();
			string returnString = string.Empty;
			if(curSale != null)
			{
				returnString = curSale.lobbyMessage;
			}

			return returnString;
		}

		/// <summary>
		/// If two entries share a location, the later entry's value replaces the earlier one.
		/// </summary>
		public Dictionary<string, float> getSpinXpMultipliers()
		{
			Dictionary<string, float> _spinXpMultipliers = new Dictionary<string, float>();
			StoreSale curSale = getActiveSale();

			if(curSale != null && curSale.spinXpMultipliers != null)
			{
				int length = curSale.spinXpMultipliers.Count;
				for(int i=0; i<length; ++i)
				{
					string location = curSale.spinXpMultipliers[i].location;
					float value = curSale.spinXpMultipliers[i].value;

					_spinXpMultipliers[location] = value;

				}
			}

			return _spinXpMultipliers;
		}

		/// <summary>
		/// Returns the first sale, in list order, that is on or starts within 20 minutes, reading
		/// the server time again for each sale.
		/// </summary>
		public StoreSale getActiveSale()
		{
			int length = _sales.Count;
			for(int g=0; g<length; ++g)
			{
				StoreSale sale = _sales[g];
				UInt64 curDate = (UInt64)Singleton<ServerTime>.Instance.getTime();

				bool onSale = (curDate >= sale.startDate && curDate < sale.endDate);
				bool onSaleSoon = (curDate + 20UL*60UL*1000UL >= sale.startDate && curDate < sale.endDate);

				if(onSale || onSaleSoon)
				{
					return sale;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// One store product. It holds the current cost, an optional future sale cost, hybrid costs for
	/// packs with several rewards, and current and future display fields that setSaleNow swaps.
	/// </summary>
	public class StoreProductImpl
	{
		// ------ props ------ //
		private string _id;
		private string _platformProductId;
		/// <summary>
		/// The cost now in effect, set by parseRewards when the rewards are not marked as a future
		/// sale.
		/// </summary>
		public ItemCost _cost;
		/// <summary>
		/// Cost for a sale that has not started yet; setSaleNow copies it into _cost and then
		/// clears it.
		/// </summary>
		public ItemCost _futureSaleCost;
		/// <summary>
		/// Filled only when a reward list has more than one entry.
		/// </summary>
		public List<ItemCost> _hybridPackCosts = new List<ItemCost>();
		private bool _onSale = false;

		private UInt64 _saleStartDate;
		private UInt64 _saleEndDate;
		private UInt64 _packStartDate;
		private UInt64 _packEndDate;
		private int _percentageFree = 0;
		private int _quantity = 1;
		private bool _invisible = false;
		private bool _futureInvisible = false;
		private string _percentageOffText = string.Empty;
		private string _futurePercentageOffText = string.Empty;
		private string _highlight = string.Empty;
		private string _icon = string.Empty;
		private string _direct_txn_icon = string.Empty;
		private string _futureHighlight = string.Empty;
		private string _futureIcon = string.Empty;
		private string _background_img = string.Empty;
		private string _basePackId = string.Empty;
		private string _reportedCurrency;
		private string _reportedPrice;
		private string _localCurrency;

		public StoreProductImpl() {}
		/// <summary>
		/// Optional text and image fields are copied only when non-null, so the others keep their
		/// empty-string defaults. With no platform ids, platformProductId stays null.
		/// </summary>
		public StoreProductImpl( Item product, Pack platformId, string devicePlatformRegion )
		{
			_id = product.id;  
			_basePackId = product.basePackId;

			// get any data for any sales associated with the product.
			if(product.percentage_free > 0)
			{
				_percentageFree = product.percentage_free;
			}
			if(product.item_highlight_text != null)
			{
				_highlight = product.item_highlight_text;
			}
			if(product.item_percent_off_text != null)
			{
				_percentageOffText = product.item_percent_off_text;
			}
			if(product.icon != null)
			{
				_icon = product.icon;
			}
			if(product.background_img != null)
			{
				_background_img = product.background_img;
			}
			if(product.direct_txn_icon != null)
			{
				_direct_txn_icon = product.direct_txn_icon;
			}
			if(product.invisible)
			{
				_invisible = product.invisible;
			}

			if(platformId != null )
			{
				// Any region other than "REST_OF_WORLD" uses the NA_ID.
				bool isNa = devicePlatformRegion != "REST_OF_WORLD";
				string devicePlatform = getDevicePlatform();
				ProdId prodId = platformId[devicePlatform];
				_platformProductId = isNa ? prodId.NA_ID : prodId.ROW_ID;
			}

			if(product.reportedCurrency != null)
			{
				_reportedCurrency = product.reportedCurrency;
				_reportedPrice = product.reportedPrice;
			}

			// The catalog's own rewards set the current cost.
			parseRewards(product.rewards, false);
		}

		/// <summary>
		/// Returns the platform key used to look up the product ids.
		/// </summary>
		private string getDevicePlatform()
		{
			string platform;
			// Kindle is checked before Android, so a build flagged as both uses the "KINDLE" ids.
			if ( BuildGlobalProperties.isKindle )
				platform = "KINDLE";
			else if ( BuildGlobalProperties.isAndroid )
				platform = "GOOGLE";
			else if ( BuildGlobalProperties.isIOS )
				platform = "IOS";
			else 
			{
				Logger.LogError(Lanmefen.Logging.LogGroups.MTX, "Unsupported platform. Defaulting to iOS");
				platform = "IOS";
			}
			return platform;
		}

		/// <summary>
		/// Dates and the direct transaction icon are always replaced. The display fields go to the
		/// current set when onSale is true and to the future set otherwise, and the rewards follow
		/// the same choice between _cost and _futureSaleCost.
		/// </summary>
		public void setSale(int percentageFree, UInt64 startDate, UInt64 endDate, List<Reward> rewards, string item_highlight_text, string icon, string direct_txn_icon,
							bool onSale, bool invisible, string item_percentage_off_text, string background_img, UInt64 packStartDate, UInt64 packEndDate)
		{
			_onSale = onSale;
			_percentageFree = percentageFree;
			_saleStartDate = startDate;
			_saleEndDate = endDate;
			_packStartDate = packStartDate;
			_packEndDate = packEndDate;
			_direct_txn_icon = direct_txn_icon;

			//parse these to the future fields if this is a future sale / update after the sale.
			if(_onSale)
			{
				_highlight = item_highlight_text;
				_icon = icon;
				_invisible = invisible;
				_percentageOffText = item_percentage_off_text;
				_background_img = background_img;
			}
			else
			{
				_futureHighlight = item_highlight_text;
				_futureIcon = icon;
				_futureInvisible = invisible;
				_futurePercentageOffText = item_percentage_off_text;
			}

			parseRewards(rewards, !_onSale);
		}

		private void parseRewards(List<Reward> rewards, bool isFutureSale)
		{
			// A null list changes nothing. An empty list is logged and leaves the costs as they
			// were.
			if(rewards != null)
			{
				int length = rewards.Count;
				if( length == 0)
				{
					Logger.LogError(LogGroups.MTX, "parseRewards no costs found.");
					return;
				}

				//Create the list of hybrid currencies.
				if(length > 1)
				{
					// Each hybrid cost keeps the raw reward value, for example "500 coins" with an
					// amount of 500.
					_hybridPackCosts.Clear();

					for(int i = 0; i < rewards.Count; ++i)
					{
						Reward reward = rewards[i];
						double baseValue = reward.baseValue;
						double value = reward.value;

						string refKey = null;
						// A reference key is kept only for booster rewards that have one.
						if(reward.type.ToLower() == "boosters" && !string.IsNullOrEmpty(reward.refKey))
						{
							refKey = reward.refKey;
						}

						ItemCost cost = new ItemCost();
						cost.setReward(reward.value + " " + reward.type, reward.type, value, baseValue);
						cost.setRef(refKey);

						_hybridPackCosts.Add(cost);
					}
				}

				//always regardless use the first item to set the curren cost 
				Reward item = rewards[0];

				ItemCost baseCost;
				if (!isFutureSale)
				{
					if(_cost == null)
						_cost = new ItemCost();

					baseCost = _cost;
				}
				else
				{
					if(_futureSaleCost == null)
						_futureSaleCost = new ItemCost();

					baseCost = _futureSaleCost;
				}

				double val = item.value;
				double bVal = item.baseValue;

				// Coin values are divided by 100, so a value of 499 becomes 4.99. The formatted
				// text still uses the raw value, "499 coins".
				if(item.type.ToLower() == "coins")
				{
					val /= 100d;
					bVal /= 100d;
				}

				if(item.type.ToLower() == "boosters" && !string.IsNullOrEmpty(item.refKey))
				{
					baseCost.setRef(item.refKey);
				}

				baseCost.setReward(item.value + " " + item.type, item.type, val, bVal);

			}
		}

		/// <summary>
		/// Must follow a setSale call made with onSale false, because it reads _futureSaleCost and
		/// writes into _cost. The background image has no future copy and is left as it is.
		/// </summary>
		public void setSaleNow()
		{
			_highlight = _futureHighlight;
			_icon = _futureIcon;
			_invisible = _futureInvisible;
			_percentageOffText = _futurePercentageOffText;
			_futureHighlight = string.Empty;
			_futureIcon = string.Empty;
			_futurePercentageOffText = string.Empty;
			
			_cost.setReward(_futureSaleCost.formattedRewardAmount,
			                _futureSaleCost.rewardCurrency,
			                _futureSaleCost.rewardAmount,
			                _futureSaleCost.baseRewardAmount);
			
			_futureSaleCost = null;

			_onSale = true;
		}

		public string id
		{
			get { return _id; }
		}
		public string basePackId
		{
			get { return _basePackId; }
		}
		public bool isProductOnOffer
		{
			get { 
				// A product is on offer when it names a base pack that is different from its own
				// id.
				return !string.IsNullOrEmpty(_basePackId) && !id.Equals(_basePackId);
				}
		}
		public string platformProductId
		{
			get { return _platformProductId; }
		}
		public ItemCost cost
		{
			get { return _cost; }
		}
		public bool onSale
		{
			get { return _onSale; }
		}
		public UInt64 saleStartDate
		{
			get { return _saleStartDate; }
			set { _saleStartDate = value; } 
		}
		public UInt64 saleEndDate
		{
			get { return _saleEndDate; }
			set { _saleEndDate = value; }
		}
		public UInt64 packStartDate
		{
			get { return _packStartDate; }
			set { _packStartDate = value; } 
		}
		public UInt64 packEndDate
		{
			get { return _packEndDate; }
			set { _packEndDate = value; }
		}
		public int percentageFree
		{
			get { return _percentageFree; }
		}
		public int quantity
		{
			get { return _quantity; }
		}
		public string highlight
		{
			get { return _highlight; }
		}
		public string percentageOffText
		{
			get { return _percentageOffText; }
		}
		public string direct_txn_icon
		{
			get { return _direct_txn_icon; }
		}
		public string icon
		{
			get { return _icon; }
		}
		public string backgroundBarImg
		{
			get { return _background_img; }
		}
		public string toString()
		{
			return "StoreProductImpl[" + id + ", " + platformProductId + "]";
		}
		public bool isInvisible()
		{
			return _invisible;
		}
		public string reportedCurrency
		{
			get { return _reportedCurrency; }
			set{ _reportedCurrency = value; }
		}
		public string reportedPrice
		{
			get { return _reportedPrice; }
			set{ _reportedPrice = value; }
		}
		public string LocalCurrency
		{
			get { return _localCurrency; }
			set{ _localCurrency = value; }
		}
	}
// -------------------------------------- //

	class StoreSale
	{
		/// <summary>
		/// An immutable record of one sale window in milliseconds, with the end treated as
		/// exclusive by its readers.
		/// </summary>
		private UInt64 _startDate;
		private UInt64 _endDate;
		private bool _containsCoins;
		private bool _containsDiamonds;
		private string _lobbyMessage;
		private List<SpinXp> _spinXpMultipliers;

		public StoreSale(UInt64 startDate, UInt64 endDate, bool containsCoins, bool containsDiamonds, string lobbyMessage, List<SpinXp> spinXpMultipliers)
		{
			_startDate = startDate;
			_endDate = endDate;
			_containsCoins = containsCoins;
			_containsDiamonds = containsDiamonds;
			_lobbyMessage = lobbyMessage;
			_spinXpMultipliers = spinXpMultipliers;
		}

		public UInt64 startDate
		{
			get { return _startDate; }
		}

		public UInt64 endDate
		{
			get { return _endDate; }
		}

		public bool containsCoins
		{
			get { return _containsCoins; }
		}

		public bool containsDiamonds
		{
			get { return _containsDiamonds; }
		}

		public string lobbyMessage
		{
			get { return _lobbyMessage; }
		}

		public List<SpinXp> spinXpMultipliers
		{
			get { return _spinXpMultipliers; }
		}
	}

}
