/*
 * Keeps the store's selected tab and open flag, and maps store categories to purchasable checks
 * and upper-case catalog names. The enum's order matters elsewhere, because StoreView assigns tab
 * buttons by position and indexes radio buttons by enum value.
 */
namespace Slingshot.Game
{
	public class StoreModel
	{
		private const string COINS = "COINS";
		private const string DIAMONDS = "DIAMONDS";
		private const string BOOSTERS = "BOOSTERS";
		private const string INVENTORY = "INVENTORY";

		//catalogs for MTX/Nimble
		public enum storeCategories
		{
			/// <summary>
			/// Values run from 0 to 4; coins through inventory match the tab button order in
			/// StoreView.
			/// </summary>
			coins=0,
			diamonds,
			boosters,
			inventory,
			none
		}

		/// <summary>
		/// Inventory and none are left out; these three are the categories that have item-view
		/// lists in StoreView.
		/// </summary>
		public static storeCategories[] purchasableCategories = { storeCategories.coins, storeCategories.diamonds, storeCategories.boosters };

		private storeCategories _selectedTab;
		private bool _storeOpen;

		public StoreModel()
		{
		}

		/// <summary>
		/// A new model starts on coins, the default enum value, so this is true until none is
		/// assigned.
		/// </summary>
		public bool isStoreTabSelected { get { return ((_selectedTab == storeCategories.none) ? false : true); } }
		public storeCategories selectedTab { get { return _selectedTab; } set { _selectedTab = value; }}

		public bool storeOpen 
		{
			get 
			{
				return _storeOpen;
			} 
			set 
			{
				_storeOpen = value;
			}
		}



		public static bool isPurchasableCatagory(storeCategories category)
		{
			return ((category == storeCategories.coins || category == storeCategories.diamonds || category == storeCategories.boosters));
		}

		public static string storeCategoryAsString(storeCategories category)
		{ 
			switch (category)
			{
				case storeCategories.coins :
					return COINS;
				case storeCategories.diamonds :
					return DIAMONDS;
				case storeCategories.boosters:
					return BOOSTERS;
				case storeCategories.inventory:
					return INVENTORY;
				// none, and any other value, gives null.
				default:
					return null;
			}
		}

		public bool isCoinTabSelected { get { return (_selectedTab == storeCategories.coins); } }
		public bool isDiamondTabSelected {get { return (_selectedTab == storeCategories.diamonds); }}
		public bool isBoosterTabSelected { get { return (_selectedTab == storeCategories.boosters); } }
		public bool isInventoryTabSelected { get { return (_selectedTab == storeCategories.inventory); } }
	}

}
