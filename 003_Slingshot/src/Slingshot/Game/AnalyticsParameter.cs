/*
 * Lists the parameter keys that travel as the name half of each AnalyticsData entry. Only XP,
 * LEVEL, COINS, DIAMONDS and TIMESTAMP are resolved by AnalyticsService.getValueForParameter when
 * passed as automatic parameter names; any other key given there yields an empty string, so the
 * rest only make sense with values the caller supplies. Because getValueForParameter switches on
 * these constants, they must stay const.
 */
namespace Slingshot.Game
{
    class AnalyticsParameter
    {
        //BEGIN auto-generated section: DO NOT MODIFY ANYTHING BELOW THIS LINE
        public const string TIMESTAMP       	= "timestamp";
        public const string XP              	= "xp";
        public const string COINS           	= "coins";
        public const string DIAMONDS       		= "diamonds";
        public const string MACHINE        		= "machine";
        public const string SELL_ID        		= "sell_id";
        public const string GENDER        		= "gender";
        public const string LOCALE         		= "locale";
        public const string PRICE         		= "price";
        public const string SOURCE         		= "source";
        public const string CATEGORY       		= "category";
        public const string AMOUNT         		= "amount";
        public const string CURRENCY       		= "currency";
        public const string NAME               	= "name";
        public const string LEVEL               = "level";
        public const string RECURRENCE			= "recurrence";
        public const string ELAPSED_TIME		= "elapsedTime";
        public const string LOCATION			= "location";
        public const string ID					= "id";
        public const string COINS_PURCHASED		= "coins_purchased";
        public const string DIAMONDS_PURCHASED	= "diamonds_purchased";
        public const string PACKAGE_NAME		= "package_name";
        public const string ATTEMPT				= "attempt";
        public const string OUTCOME				= "outcome";
        /// <summary>
        /// The constant name and the sent key differ: PLACEMENT_TYPE sends "triggerid", and
        /// ANALYTIC_VALUE below sends "value".
        /// </summary>
        public const string PLACEMENT_TYPE = "triggerid";
        public const string ANALYTIC_VALUE = "value";
		/// <summary>
		/// The DFS constants send keys without that prefix, such as "phase" and "coins_won".
		/// </summary>
		public const string DFS_PHASE = "phase";
		public const string DFS_SPINS_AWARDED = "num_free_spins_granted";
		public const string DFS_COINS_AWARDED = "coins_won";
		public const string DFS_SPIN_INJECTED = "spin_injected";
		public const string DFS_INJECTED_SPIN_NUMBER = "injected_spin_number";
		public const string SLOT_NAME = "slot_name";

		public const string MINISTORE_MTXPACK_1 = "ministore_MTXpack1";
		public const string MINISTORE_MTXPACK_2 = "ministore_MTXpack2";
		public const string MINISTORE_EXIT_TRIGGER = "ministore_exit_trigger";
		public const string MINISTORE_PURCHASE_INITIATED_PACK = "ministore_purchase_initiated_pack";
		public const string MINISTORE_PURCHASE_COMPLETED_PACK = "ministore_purchase_completed_pack";
		public const string PURCHASE_INVOICE = "purchase_invoice";

		public const string NIMBLE_PENDING_COUNT = "pending_nimble_count";
		/// <summary>
		/// The spelling "pending_serailized_count" is the key that is sent, so correcting it here
		/// changes what arrives with each event.
		/// </summary>
		public const string SERIALIZED_PENDING_COUNT = "pending_serailized_count";
		/// <summary>
		/// The three TRANSACTION keys all carry a "pending_transaction_" prefix that their constant
		/// names leave out.
		/// </summary>
		public const string TRANSACTION_ID = "pending_transaction_id";
		public const string TRANSACTION_STATUS = "pending_transaction_status";
		public const string TRANSACTION_ITEM_SKU = "pending_transaction_sku";
		public const string PATH_TO_VIDEOAD = "path_to_video_ad";
		public const string VIDEO_AD_INTEREST_SHOWN = "video_ad_interest_shown";
		/// <summary>
		/// VIDEO_AD_WATCHED sends "video_ad_viewed", not a key spelled like its name.
		/// </summary>
		public const string VIDEO_AD_WATCHED = "video_ad_viewed";
		
		//END auto-generated section: DO NOT MODIFY ANYTHING ABOVE THIS LINE
		public const string VIDEO_AD_AVAILABLE = "video_ad_available";
		public const string VIDEO_AD_REWARD = "video_ad_reward";
		/// <summary>
		/// The msafe group mixes flag keys starting with "did_" or "was_" and value keys such as
		/// "msafe_balance"; each is sent exactly as written.
		/// </summary>
		public const string LOCATION_OF_MSAFE_SURFACE = "location_of_msafe_surface";
		public const string DID_MSAFE_AUTOSURFACE = "did_msafe_autosurface";
		public const string DID_MSAFE_PURCHASE_INITIATE = "did_msafe_purchase_initiate";
		public const string DID_MSAFE_PURCHASE_COMPLETE = "did_msafe_purchase_complete";
		public const string DID_VIDEO_AD_TRIGGER_POST_MSAFE_DISMISS = "did_video_ad_trigger_post_msafe_dismiss";
		public const string WAS_MSAFE_UNLOCKED = "was_msafe_unlocked";
		public const string MSAFE_BALANCE = "msafe_balance";
		public const string MSAFE_PACK_ID = "msafe_pack_id";


	}
}
