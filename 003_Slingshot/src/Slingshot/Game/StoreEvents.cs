/*
 * Collects the string event names for creating, showing and refreshing the store, showing purchase
 * results, fetching the catalog, starting a direct purchase and showing the mini store.
 */
namespace Slingshot.Game {
	public class StoreEvents {
		public const string CREATE_STORE = "StoreEvents_createStore";
		public const string SHOW_STORE = "StoreEvents_showStore";
		public const string REFRESH_STORE = "StoreEvents_refreshStore";
		public const string SHOW_CONFIRMATION = "StoreEvents_showConfirmation";
		public const string SHOW_PURCHASE_FAILED = "StoreEvents_showPurchaseFailed";

		/// <summary>
		/// Unlike the other names, this value has no StoreEvents_ prefix.
		/// </summary>
		public const string GET_STORE_CATALOG = "getStoreCatalog";

		public const string INITIATE_DIRECT_PURCHASE = "StoreEvents_DirectPurchase";
		public const string SHOW_MINI_STORE = "StoreEvents_showMiniStore";
	}
}
