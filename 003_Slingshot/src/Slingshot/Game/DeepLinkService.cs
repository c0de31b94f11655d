/*
 * Turns a launch URI into at most one pending game event plus optional pending reward arguments,
 * and releases them only once the service is enabled. LaunchUri reads the URI from the Android
 * activity and passes it to processLink, which strips the scheme and host and splits the action
 * from its query. determineAction then picks a handler. Most handlers only build _event, while a
 * few act at once, such as the analytics calls and the first-time booster pack.
 * handleDeepLinkAction dispatches _event and credits rewards; it runs after each link and whenever
 * enabled is set to true, so a link that arrives early waits.
 */
using MiniJSON;
using System.Collections.Generic;
using Slingshot.Core;
using UnityOEM = UnityEngine;
using System.Globalization;
using calvetra.cascade.award;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Save;

namespace Slingshot.Game {

/// <summary>
/// Deep link service.
/// This service parses uri's for the start of the app. native platforms will check this upon launch
/// </summary>
public class DeepLinkService {

	/// <summary>
	/// Gate for handleDeepLinkAction; while false, pending work stays stored and nothing is
	/// dispatched.
	/// </summary>
	private bool _enabled;
	/// <summary>
	/// Single pending event slot; each handler that builds an event overwrites it, so a second link
	/// processed before enabling replaces the first link's event.
	/// </summary>
	private Slingshot.Core.DataEvent _event;
	/// <summary>
	/// Reward arguments waiting to be credited; set back to null once initiateReward has run.
	/// </summary>
	private List<string> _rewardArgs;

	[Inject(ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher dispatcher { get; set; }
	[Inject]
	public AnalyticsService _analyticsService { get; set; }
    [Inject]
    public KillSwitchService _killSwitchService { get; set; }
    [Inject]
    public PlayerStatsModel _playerStatsModel { get; set; }
	[Inject]
	public FirstTimeConfigModel _firstTimeConfig { get; set; }
	[Inject]
	public Slingshot.Save.SaveDeltaHelper _saveHelper { get; set; }
	[Inject]
	public CascadeConfigModel _cascadeConfig { get; set; }
	[Inject]
	public BasePlayerModel _basePlayerModel { get; set; }
	[Inject]
	public JackpotsModel _jackpotsModel { get; set; }

	public void LaunchUri()
    {
        //let's just make this strictly for Android only
        if (IsEditor)
        {
            return;
        }


        // Reads the URI through the static instance field and the getURI method of the app's main
        // Android activity; IsEditor returns false, so this path is always taken.
        var activity = new UnityEngine.AndroidJavaClass("calvetra.game.dalvatiaslots.MSMainActivity");
        UnityEngine.AndroidJavaObject currentActivity = activity.GetStatic<UnityEngine.AndroidJavaObject>("instance");
        string uri = currentActivity.Call<string>("getURI");

        processLink(uri);
    }

    // Indicates whether the editor is the active environment.
    private static bool IsEditor
    {
        get
        {
            return false;
        }
    }

	public void processLink( string uri )
	{
		if (string.IsNullOrEmpty(uri ) )
		{
			return;
		}

		string afterScheme = SubstringAfter( uri, "dalvatiaslots://");
		if (string.IsNullOrEmpty(afterScheme))
		{
			return;
		}

		// Drops everything up to the first slash, giving store?tab=2; with no slash the result is
		// empty and no action matches.
		string command = SubstringAfter( afterScheme, "/");

		string[] query = command.Split ('?');
		if (query.Length < 1) {
			return;
		}
		string action = query[0];

		// Splitting store?tab=2 gives action store and args tab=2; a query without ? passes null,
		// and text after a second ? is dropped.
		string args = (query.Length == 1) ? null : query[1];

		// use for extraction
		determineAction (action, args);
	}

    /// <summary>
    /// Splits args on &amp; into raw key=value strings and picks a handler by an exact,
    /// case-sensitive match of the action. An unknown action builds nothing but still runs
    /// handleDeepLinkAction.
    /// </summary>
    private void determineAction( string command, string args )
    {
        List<string> argArray = new List<string>();

        if (args != null)
        {
            string[] argVector = args.Split('&');
            for (int i = 0; i < argVector.Length; ++i)
            {
                argArray.Add(argVector[i]);
            }
        }

        if ("store".Equals(command)) {
			generateStoreActionEvent (argArray);
		}
		else if ("claim-gacha-pack".Equals(command)) {
			// The booster-pack claim and the analytics submissions below run immediately, whether
			// or not the service is enabled, unlike the handlers that only fill _event.
			claimFTUEGachaPack ();
		}
		else if ("push-notification".Equals(command)) {
			_analyticsService.submitEventWithAutoParameters ("appstart_frompush", new List<string>(){"level"}, null);
		}
		else if ("after-install".Equals(command)) {
			_analyticsService.submitEventWithAutoParameters ("appstart_afterinstall", new List<string>(){"level"}, null);
		}
		else if ("from-url".Equals(command)) {
			_analyticsService.submitEventWithAutoParameters ("appstart_from_url", new List<string>(){"level"}, null);
		}
		else if ("quest".Equals(command)) {
			openGpgsQuestUI (argArray);
		}
		else if ("open-slot" == command) {
			openSlotWithSlotId (argArray);
		}
		else if ("tournaments".Equals(command)) {
			openTournamentsUI(argArray);
		}
		else if ("external".Equals(command)) {
			openExternalUrl(argArray);
		}
		else if ("collectibles".Equals(command)) {
			openCollectiblesView();
		}
		else if ("chancepack".Equals(command)) {
			openChancePack();
		}
		else if ("dfs".Equals(command)) {
			openDailyFreeSpins();
		}
		else if ("direct-purchase".Equals(command)) {
			initiateDirectPurchase(argArray);
		}
		else if ("reward-player".Equals(command)) {
			// Credited once enabled: a launch link arrives before the save commands and the player's stats exist.
			_rewardArgs = argArray;
		}
		else if ("video-ad".Equals(command)) {
			openVideoAdConfirmationPopup(argArray);
		}
        else if ("msafe".Equals(command))
        {
            openMSafe(argArray);
        }

		// This is for before it initializes
		handleDeepLinkAction ();
	}

	/// <summary>
	/// The last argument containing coins_reward wins; the amount is passed on as the raw string,
	/// and it is empty if no argument has it.
	/// </summary>
	private void openVideoAdConfirmationPopup(List<string> argVector){
		string videoRewardAmount = string.Empty;
		foreach (string arg in argVector) {
			videoRewardAmount = arg.Contains ("coins_reward") ? SubstringAfter (arg, "coins_reward=") : videoRewardAmount;
		}
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add ("videoRewardAmount", videoRewardAmount);
		data.Add ("videoAdConfirmPath", VideoAdEvents.VideoAdConfirmationPath.LOBBY_BANNER_VIDEO_AD);
		_event = new DataEvent ("VideoAdConfirmationPopupEvent", false, data);
	}

	/// <summary>
	/// Acts only while the boosters_seeded first-time flag is unset: it sets the flag, saves it
	/// with an immediate flush, then requests the pack, so a repeated link does nothing.
	/// </summary>
	private void claimFTUEGachaPack(){
		if (!_playerStatsModel.firstTimeFlagModel.hasSeenById ("boosters_seeded")) {
			uint ftueFlagID = _firstTimeConfig.getConfigMapping ("boosters_seeded");
			_playerStatsModel.firstTimeFlagModel.setSeenFlag (ftueFlagID, true);

			_saveHelper.beginFirstTimeSeenChange(new uint[]{ ftueFlagID });
			_saveHelper.batchChange();
			_saveHelper.flush();

			dispatcher.Dispatch ("RequestBoostersPackResultCommand", new RestServiceCommandEvent ("RequestBoostersPackResultCommand", 
				new Dictionary<string, object>(){
					{"itemId", _playerStatsModel.ftueBoosterPackName}, 
					{"invoiceId", "1234"}
				}, null, null, null));
		}
	}

	/// <summary>
	/// Let the config and player models be assigned directly; each replaces whatever was injected.
	/// </summary>
	public void setCascadeConfigModel( CascadeConfigModel model )
	{
		_cascadeConfig = model;
	}

	public void setPlayerStatsModel( PlayerStatsModel playerStatsModel )
	{
		_playerStatsModel = playerStatsModel;
	}

	/// <summary>
	/// Queues the quest UI event only when the kill switch allows quests; the arguments are not
	/// read.
	/// </summary>
	private void openGpgsQuestUI( List<string> argVector )
	{
        if (_killSwitchService.questsEnabled)
        {
            _event = new DataEvent("QuestEvent_OPEN_QUEST_UI", false, null);
        }
	}

	private void openDailyFreeSpins()
	{
		// Passes true as the event data, while the chance pack and collectibles events below carry
		// none.
		_event = new DataEvent ("DFSViewEvents_OPEN", false, true);
	}
	
	private void openChancePack()
	{
		_event = new DataEvent ("CollectiblesEvents_openChancePacksDialog", false, null);
	}
	
	private void openCollectiblesView()
	{
		_event = new DataEvent ("CollectiblesEvents_openCollectiblesDialog", false, null);
	}

    /// <summary>
    /// Queues the safe popup only when the kill switch allows it. Each flag defaults to false and
    /// stays false for unparseable text, because bool.TryParse writes false on failure; when two
    /// arguments hold the same key, the later one wins.
    /// </summary>
    private void openMSafe( List<string> argVector )
    {
        if(_killSwitchService.mSafeEnabled)
        {

			bool shouldShowVideoAdOnDismiss = false;
			bool openedFromPH = false;

			foreach(string arg in argVector){
				if (arg.Contains("shouldShowVideoAdOnDismiss")) {
					bool.TryParse(SubstringAfter(arg,"shouldShowVideoAdOnDismiss="), out shouldShowVideoAdOnDismiss);
				}
				if (arg.Contains("openedFromPH")) {
					bool.TryParse(SubstringAfter(arg, "openedFromPH="), out openedFromPH);
				}
			}
			_event = new DataEvent ("MSafeEvents_ShowSafePopup", false, new Dictionary<string, object> ()
				{
					{ "shouldShowVideoAdOnDismiss", shouldShowVideoAdOnDismiss},
                    { "triggeredFrom", "deeplink"},
					{ "autoSurface", openedFromPH}
				});
		}
    }

	/// <summary>
	/// Each field takes the text after its key from the last argument containing that key, and
	/// defaults to empty: productId=abc gives abc. The event data is a string dictionary, unlike
	/// the object dictionaries the other handlers use.
	/// </summary>
	private void initiateDirectPurchase( List<string> argVector )
	{
		string productId = string.Empty;
		string popupTitleText = string.Empty;
		string popupDescText = string.Empty;
		string popupPromoText = string.Empty;
		string popupSaleEnd = string.Empty;

		foreach (string arg in argVector) {
			productId = arg.Contains("productId") ? SubstringAfter(arg, "productId=") : productId;
			popupTitleText = arg.Contains("directpopup_title_text") ? SubstringAfter(arg, "directpopup_title_text=") : popupTitleText;
			popupDescText = arg.Contains("directpopup_desc_text") ? SubstringAfter(arg, "directpopup_desc_text=") : popupDescText;
			popupPromoText = arg.Contains("directpopup_promo_text") ? SubstringAfter(arg, "directpopup_promo_text=") : popupPromoText;
			popupSaleEnd = arg.Contains("directpopup_sale_end") ? SubstringAfter(arg, "directpopup_sale_end=") : popupSaleEnd;
		}

		_event = new DataEvent ("StoreEvents_DirectPurchase", false, new Dictionary<string,string>() {
			{"productId", productId},
			{"title", popupTitleText},
			{"description", popupDescText},
			{"promotion", popupPromoText},
			{"saleEndTime", popupSaleEnd}
		});
	}

	/// <summary>
	/// Credits coins, diamonds and boosters to the base player model and collects one Award per
	/// item. All the awards are recorded in a single lobby reward save change that is flushed at
	/// once. Arguments are tested against a lower-cased copy in the order reason, coins, diamonds,
	/// booster, so an argument that matches several keywords goes to the first.
	/// </summary>
	private void initiateReward( List<string> argVector )
	{
		List<Award> awardArray = new List<Award>();
		Award a = null;
		string reason = "unspecified";

		foreach (string arg in argVector) {
			string lower = arg.ToLowerInvariant();
			if (lower.Contains("reason")) {
				reason = SubstringAfter(arg, "reason=");
			} else if (lower.Contains("coins")) {
				string value = SubstringAfter(arg, "coins=");
				a = new Award();
				a.name = "coins";
				a.value = value;
				awardArray.Add(a);

				double coinsVal = 0.0;
				// An unparseable amount credits 0, but the Award still keeps the original text.
				double.TryParse(value, out coinsVal);
				_basePlayerModel.coins += coinsVal;
			} else if (lower.Contains("diamonds")) {
				string value = SubstringAfter(arg, "diamonds=");
				a = new Award();
				a.name = "diamonds";
				a.value = value;
				awardArray.Add(a);

				ulong diamondsVal = 0;
				ulong.TryParse(value, out diamondsVal);
				_basePlayerModel.diamonds += diamondsVal;
			} else if (lower.Contains("booster")) {
				// For booster_abc=3 the text after booster_ is abc=3, which splits into item key
				// abc and amount 3.
				string sub = SubstringAfter(arg, "booster_");
				string[] split = sub.Split(new char[] {'='});

				string iik = split[0];
				string amt = split[1];

				a = new Award();
				a.name = iik;
				a.value = amt;
				awardArray.Add(a);

				uint amount = 0;
				uint.TryParse(amt, out amount);
				_basePlayerModel.creditBoosters(iik, amount);
			}
		}

		_saveHelper.beginLobbyViewRewardChange(awardArray, reason);
		_saveHelper.batchChange();
		_saveHelper.flush();

		// Nullify the event; we're going to handle this within the game.
		_event = null;
	}

	/// <summary>
	/// Arguments are positional: the first must hold url= and the second webview=. The value false
	/// opens the system browser immediately, true queues the web view dialog, and any other value
	/// does nothing.
	/// </summary>
	private void openExternalUrl( List<string> argVector )
	{
		string url = null;
		url = SubstringAfter (argVector [0], "url=");

		string enableWebViewFeature = null;
		enableWebViewFeature = SubstringAfter (argVector [1], "webview=");

		if (enableWebViewFeature == "false") {
            UnityOEM.Application.OpenURL(url); // Open external browser.
		} else if (enableWebViewFeature == "true") {
			_event = new DataEvent ("OptionsEvents_openWebViewDialog", false, url);
		}
	}

	/// <summary>
	/// Ignores its arguments and always requests the tournaments dialog for slot s1g1m1 on tab 0
	/// with no tournament id.
	/// </summary>
	private void openTournamentsUI( List<string> argVector )
	{
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add("slotId", "s1g1m1");
		dict.Add("tab", 0);
		dict.Add("tournamentId", null);
        _event = new TournamentsContextEvent("TournamentsContextEvent_OpenTournamentsDialog", dict);
	}

	/// <summary>
	/// Arguments are positional: suite_id first, slot_id second.
	/// </summary>
	private void openSlotWithSlotId( List<string> argVector )
	{
		string suiteId = null;
		suiteId = SubstringAfter (argVector[0], "suite_id=");
		string slotId = null;
		slotId = SubstringAfter (argVector [1], "slot_id=");

		// The slot's position in this config list is reused as the index into the player's suite
		// progress slots, so both lists must keep the same order.
		List<string> listSlots = _cascadeConfig.getSlotIdsInSuite(suiteId);

		int slotIndex = -1;
		if (slotId != null) {
			for(int i = 0; i < listSlots.Count; ++i)
			{
				if(listSlots[i] == slotId)
				{
					slotIndex = i;
					break;
				}
			}
		}

		SlotModel slot = null;
		if (suiteId != null && slotIndex != -1) {
			SuiteProgressModel suiteProgressModel = _playerStatsModel.getSuiteProgress(suiteId);
			if (suiteProgressModel != null) {
				slot = suiteProgressModel.slots[slotIndex];
			}
		}

		if (slot != null) {
			// The slot opens only if its star progress is complete, a promotion is active, or it
			// has an active jackpot; otherwise no event is queued.
			if (slot.isStarsProgressComplete || slot.isPromotionActive() || _jackpotsModel.getActiveJackpotModelBySlotId(slotId) != null) {
				Dictionary<string, object> dict = new Dictionary<string, object> ();
				dict.Add ("destination", slotId);
				dict.Add ("context", "from_lobby_to_base_mode");
				dict.Add ("isDailyFreeSpin", false);
				_event = new DataEvent ("LobbyEvents_SelectedSlot", false, dict);
			}
		}
	}

	/// <summary>
	/// Every argument is parsed in turn and a failed parse writes 0, so only the last argument
	/// decides: tab=2 gives category 2, while tab=2&amp;x=1 gives 0.
	/// </summary>
	private void generateStoreActionEvent( List<string> argVector)
	{
		int category = 0;
		for (int i = 0; i < argVector.Count; ++i) {
			int.TryParse(SubstringAfter(argVector[i], "tab="), out category);
		}
		Dictionary<string, object> dict = new Dictionary<string, object>();
		dict.Add("tab", (StoreModel.storeCategories)category);
		_event = new DataEvent("StoreEvents_showStore", false, dict);
	}

	/// <summary>
	/// Dispatches the pending event under its own type and clears it, then credits any pending
	/// rewards; each step is skipped when nothing is stored.
	/// </summary>
	public void handleDeepLinkAction()
	{
		// Do not handle events unless we're enabled.
		if (!_enabled) {
			return;
		}

		if (_event != null) {
			dispatcher.Dispatch(_event.type, _event);
			_event = null;
		}
		if (_rewardArgs != null) {
			initiateReward(_rewardArgs);
			_rewardArgs = null;
		}
	}

	/// <summary>
	/// Setting true immediately releases anything queued before enabling; setting false stops later
	/// dispatches and leaves new links stored.
	/// </summary>
	public bool enabled
	{
		get
		{
			return _enabled;
		}
		set
		{
			_enabled = value;
			if (_enabled) {
				handleDeepLinkAction();
			}
		}
	}

	/// <summary>
	/// Returns the text after the first ordinal match of value: SubstringAfter("coins=500",
	/// "coins=") gives 500. An empty value returns source unchanged, and a value that is not found
	/// gives an empty string.
	/// </summary>
	public string SubstringAfter(string source, string value) {
		if (string.IsNullOrEmpty(value)) {
			return source;
		}
		
		CompareInfo myComp = CultureInfo.InvariantCulture.CompareInfo;
		
		int index = myComp.IndexOf(source, value, CompareOptions.Ordinal);
		
		if (index < 0) {
			return string.Empty;
		}
		else {
			return source.Substring(index + value.Length);
		}
	}
}

}
