/*
 * Holds the parsed store catalog. buildProducts runs StoreProductDataMapper over the catalog JSON
 * for a platform region and client version and copies its results into fields. The getters serve
 * the normal store list, the full list, the mini-store list, sale timer data and the MSafe item.
 * The lookup methods search the normal list by item id, platform product id or reward currency
 * tags. Before buildProducts the lists are null and the sale, lobby and multiplier queries return
 * null or empty.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;

namespace Slingshot.Game
{
	class StoreCatalog
	{

		/// <summary>
		/// Kept after buildProducts so the sale, lobby message, multiplier and video queries can
		/// ask it later; null before the first build.
		/// </summary>
		protected StoreProductDataMapper _productsNetworkDataParser;
		
		protected List<StoreProductImpl> _fullCatalog; // All items parsed (including video unlocks, which would be excluded from _catalog)
		protected List<StoreProductImpl> _catalog; // Only items that should appear in the normal store
		protected List<StoreProductImpl> _miniStoreItemsCatalog; // Only items that should appear in the ministore
		protected StoreProductImpl _mSafeItem; // MSafe item
		protected SaleGlobalTimerData _globalTimerData;
		protected bool _shouldShowMSafe;
		
		public IEventDispatcher dispatcher;
		
		public StoreCatalog(IEventDispatcher aDispatcher)
		{
			dispatcher = aDispatcher;
		}
		
		/// <summary>
		/// Each call replaces the parser and every field, so earlier lists are dropped rather than
		/// merged.
		/// </summary>
		public void buildProducts(JsonStoreCatalog productData, string devicePlatformRegion, string clientVersion)
		{
			_productsNetworkDataParser = new StoreProductDataMapper(dispatcher);
			_productsNetworkDataParser.data = productData;
			
			_productsNetworkDataParser.parse(devicePlatformRegion, clientVersion);
			_catalog = _productsNetworkDataParser.parsedDataCollection;
			_fullCatalog = _productsNetworkDataParser.parsedFullDataCollection;
			_miniStoreItemsCatalog = _productsNetworkDataParser.parsedMiniStoreItems;
			_globalTimerData = _productsNetworkDataParser.parsedSaleGlobalTimerData;
			_shouldShowMSafe = _productsNetworkDataParser.shouldShowMSafe;
			_mSafeItem = _productsNetworkDataParser.activeMSafeItem;
		}
		
		public bool shouldShowMSafe
		{
			get
			{
				return _shouldShowMSafe;
			}
		}
		
		public StoreProductImpl activeMSafeItem
		{
			get
			{
				return _mSafeItem;
			}
		}
		
		public StoreOnSaleCheck isSaleOn(ulong curDate)
		{
			if (_productsNetworkDataParser != null)
			{
				return _productsNetworkDataParser.isSaleOn(curDate);
			}
			
			return null;
		}
		
		public string getLobbyMessage()
		{
			if (_productsNetworkDataParser != null)
			{
				return _productsNetworkDataParser.getLobbyMessage();
			}
			
			return string.Empty;
		}
		
		public Dictionary<string, float> getSpinXpMultipliers()
		{
			if (_productsNetworkDataParser != null)
			{
				return _productsNetworkDataParser.getSpinXpMultipliers();
			}
			
			return null;
		}
		
		// All available products, including video unlock prompts
		public List<StoreProductImpl> allProducts
		{
			get
			{
				// Returns the same list as catalog.
				return _catalog;
			}
		}
		
		// All parsed products, including video unlock prompts
		public List<StoreProductImpl> fullListOfProducts
		{
			get
			{
				return _fullCatalog;
			}
		}
		
		//returns a list of items eligible to be purchased from the ministore
		//includes video unlock prompts
		public List<StoreProductImpl> listOfminiStoreProducts
		{
			get
			{
				return _miniStoreItemsCatalog;
			}
		}
		
		public SaleGlobalTimerData globalTimerData
		{
			get
			{
				return _globalTimerData;
			}
		}
		
		/// <summary>
		/// Searches only _catalog, so items held only in the full list are not found; requires
		/// buildProducts to have run.
		/// </summary>
		public StoreProductImpl getProductWithId(string itemId)
		{
			for (int i = 0; i < _catalog.Count; i++)
			{
				if (_catalog[i].id == itemId)
				{
					return _catalog[i];
				}
			}
			
			return null;
		}
		
		//the product sku
		public StoreProductImpl getProductWithDevicePlatformId(string devicePlatformId)
		{			
			// Unlike getProductWithId, this tolerates a null catalog and null entries and returns
			// null for them.
			if(_catalog != null)
			{
				for (int i = 0; i < _catalog.Count; i++)
				{
					if(_catalog[i] != null && _catalog[i].platformProductId == devicePlatformId)
					{
						return _catalog[i];
					}
				}
			}
			
			return null;
		}
		
		// Set to an empty array or null to just return the store's catalog. 
		public List<StoreProductImpl> getProductsWithMatchingTags(string[] tags)
		{
			// With no tags it returns the catalog list itself, not a copy. Otherwise an item
			// matches when its reward currency equals any tag ignoring case, e.g. tags {"COINS"}
			// keep an item whose rewardCurrency is "coins". Items without a cost are skipped, and
			// each item is added at most once.
			if (tags == null || tags.Length == 0)
			{
				return allProducts;
			}
			
			List<StoreProductImpl> returnList = new List<StoreProductImpl>();
			if (_catalog != null)
			{
				int catalogCount = _catalog.Count;
				for (int i = 0; i < catalogCount; i++)
				{
					StoreProductImpl item = _catalog[i];
					if (item.cost == null)
					{
						continue;
					}
					
					int tagsLength = tags.Length;
					for (int j = 0; j < tagsLength; j++)
					{
						if (item.cost.rewardCurrency.ToLower() == tags[j].ToLower())
						{
							returnList.Add(item);
							break;
						}
					}
				}
			}
			
			return returnList;
		}
		
		public List<StoreProductImpl> catalog
		{
			get
			{
				return _catalog;
			}
		}
		
		public bool canShowVideoAds
		{
			get
			{
				// Needs buildProducts to have run, since the parser is read without a null check;
				// videoRewardAmount below has the same need.
				return _productsNetworkDataParser.canshowVideoAds;
			}
		}
		
		public double videoRewardAmount
		{
			get
			{
				return _productsNetworkDataParser.videoRewardAmount;
			}
		}
	}
}
