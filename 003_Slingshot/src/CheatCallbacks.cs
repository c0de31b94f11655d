/*
 * Turns cheat-menu button presses into game effects. Most handlers do one of three things: set
 * CheatManager.Instance.CurrentPage and redraw a menu, write a PlayerPrefs key, or dispatch a
 * named event with a payload through the static dispatcher. The static fields are filled from
 * outside and read at click time, so SetDispatcher must run before any dispatching handler, and
 * the label or slider value must be set before the handler that reads it. The per-instance
 * dataDictionary has two jobs: it is a one-shot payload for currency, XP and level events, and it
 * is the running total for a pending reward, which onRewardShow sends and then empties.
 */
using UnityEngine;
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Rest;
using UnityEngine.UI;

public class CheatCallbacks {

	/// <summary>
	/// Every Dispatch call goes through this field, so any dispatching handler throws
	/// NullReferenceException if SetDispatcher has not run yet.
	/// </summary>
	public 	static IEventDispatcher dispatcher;
	/// <summary>
	/// Read by two handlers: the slider handler shows it on a button, and the suite unlock handler
	/// sends it as the target level.
	/// </summary>
	public 	static float currentSliderValue;
	/// <summary>
	/// Compared with booster ids, booster pack ids and gaff combo names to decide which item a
	/// shared handler acts on.
	/// </summary>
	public	static string currentButtonLabel = string.Empty;
	private const int DIAMOND_AMOUNT = 10;
	private const int COIN_AMOUNT = 10000000;
	private const int XP_AMOUNT = 50;
	private const int BOOSTER_COUNT = 10;
	private const int REWARD_POPUP_DELAY = 3000;

	private static GameObject 					consoleObj;
	/// <summary>
	/// Holds either a single "value" entry for the next debug update event or the running reward
	/// totals keyed by "DIAMONDS", "COINS" or a booster id; both uses share this one dictionary.
	/// </summary>
	private Dictionary<string, object> 			dataDictionary;

	public CheatCallbacks()
	{
		InitializeDataDictionary();
	}

	private void InitializeDataDictionary()
	{
		dataDictionary 				= new Dictionary<string, object>();
	}

	public static void SetDispatcher(IEventDispatcher eventDispatcher)
	{
		dispatcher 			= eventDispatcher;
	}

	public static void setConsoleObj(GameObject gameobject)
	{
		consoleObj			= gameobject;
	}

	/// <summary>
	/// When reInitialize is true (the default), the dictionary is replaced first, so the payload
	/// holds only this key and any reward totals gathered so far are lost. When it is false,
	/// existing entries are kept and Dictionary.Add throws ArgumentException if the key is already
	/// present.
	/// </summary>
	private void AddToDictionary(string key, object value, bool reInitialize = true)
	{
		if( reInitialize )
		{
			InitializeDataDictionary();
		}

		dataDictionary.Add(key, value);
	}

	/// <summary>
	/// A missing key starts at delta; an existing one has delta added to its stored int. Example:
	/// two diamond reward clicks give 10, then 20.
	/// </summary>
	private void incrementDictionaryValue( string key, int delta = 1 )
	{
		if( !dataDictionary.ContainsKey( key ) )
		{
			AddToDictionary( key, delta, false );
			return;
		}
		
		// The cast assumes the entry is an int, which holds for keys written only through these
		// increment and decrement helpers.
		int value 		=  (int)dataDictionary[key];
		value 			+= delta;
		dataDictionary[key] = value;
	}

	/// <summary>
	/// A missing key is ignored, so reducing a reward that was never added does nothing.
	/// </summary>
	private void decrementDictionaryValue( string key, int delta = 1 )
	{
		if( !dataDictionary.ContainsKey( key ) )
		{
			return;
		}
		
		int value 		=  (int)dataDictionary[key];
		value 			-= delta;

		// An entry that reaches zero or below is removed, so a sent reward never lists a zero or
		// negative amount. Example: 10 diamonds minus 10 removes "DIAMONDS"; 20 minus 10 leaves
		// 10.
		if( value <= 0 )
		{
			dataDictionary.Remove(key);
			return;
		}

		dataDictionary[key] = value;
	}

	private void ShowMenu()
	{ 
		CheatManager.Instance.ShowMenu();
	}

	public void OnAboutClicked()
	{
		CheatManager.Instance.CurrentPage = "AboutMenu";
		ShowMenu();
	}

	public void OnSettingsClicked()
	{
		CheatManager.Instance.CurrentPage = "SettingsMenu";
		ShowMenu();
	}

	public void OnServerClicked()
	{
		CheatManager.Instance.CurrentPage = "ServerMenu";
		ShowMenu();
	}

	public void OnAssetsClicked()
	{
		CheatManager.Instance.CurrentPage = "AssetsMenu";
		ShowMenu();
	}

	public void OnConfigClicked()
	{
		CheatManager.Instance.CurrentPage = "ConfigMenu";
		ShowMenu();
	}

	public void OnPerformanceClicked()
	{
		CheatManager.Instance.CurrentPage = "PerformanceMenu";
		ShowMenu();
	}

	public void OnSlotsClicked()
	{
		CheatManager.Instance.CurrentPage = "SlotsMenu";
		ShowMenu();
	}

	public void OnResetTnTIDClicked()
	{
		dispatcher.Dispatch( "resetTntId" );
	}

	public void onVideoAdClicked()
	{
		CheatManager.Instance.CurrentPage = "VideoAdMenu";
		ShowMenu();
	}

	public void onShowVideoAds()
	{
		// The video is shown only when one is reported available; otherwise the press is just
		// logged.
		if ( Supersonic.Agent.isRewardedVideoAvailable() )
		{
			Supersonic.Agent.showRewardedVideo();
		}
		else
		{
			Debug.Log("#### Super Sonic Video not Available"); 
		}
	}

	public void onToggleAdAvailability()
	{
		dispatcher.Dispatch( "toggleVideoAdAvailability" );
	}

	public void onShowVideoAdRewardPopup()
	{
		Dictionary<string, object> evt = new Dictionary<string,object>();
		evt.Add( "VideoAdRewardAmount", "0" );
		dispatcher.Dispatch( "debugShowVideoAdRewardPopup", new DataEvent( "debugShowVideoAdRewardPopup", false, evt ));
	}

	public void OnTransitionTimeClicked()
	{
		CheatManager.Instance.CurrentPage = "TransitionMenu";
		CheatManager.Instance.ShowTransitionMenu();
	}

	public void OnDebugButtonVisibleClick()
	{
		CheatManager.isDebugButtonVisible = !CheatManager.isDebugButtonVisible;
	}

	public void OnFakeDynamicConfigDeployedRequiringNewAssets()
	{
		// The restart flag is set before the bootstrap request is dispatched, so any handler of
		// that event already sees it as true.
		BootstrapComponent.forcedRestart			= true;

		RestServiceCommandEvent evt					= new RestServiceCommandEvent( "RequestBootstrapCommand_BOOTSTRAP", null, null, null, null );
		dispatcher.Dispatch( "RequestBootstrapCommand_BOOTSTRAP", evt);
	}

	public void OnAddDiamondsClicked()
	{
		// Each add and reduce pair shares one event and sends the same constant with opposite sign
		// under "value"; for example, reduce sends -10 diamonds.
		AddToDictionary("value", DIAMOND_AMOUNT);
		dispatcher.Dispatch("debugUpdateDiamonds", new DebugEvent("debugUpdateDiamonds", dataDictionary) );
	}

	public void OnReduceDiamondsClicked()
	{
		AddToDictionary("value", -DIAMOND_AMOUNT);
		dispatcher.Dispatch("debugUpdateDiamonds", new DebugEvent("debugUpdateDiamonds", dataDictionary) );
	}

	public void OnAddCoinsClicked()
	{
		AddToDictionary("value", COIN_AMOUNT);
		dispatcher.Dispatch("debugUpdateCoins", new DebugEvent("debugUpdateCoins", dataDictionary) );
	}

	public void OnReduceCoinsClicked()
	{
		AddToDictionary("value", -COIN_AMOUNT);
		dispatcher.Dispatch("debugUpdateCoins", new DebugEvent("debugUpdateCoins", dataDictionary) );
	}

	public void onAddDiamondReward()
	{
		incrementDictionaryValue( "DIAMONDS", DIAMOND_AMOUNT);
	}

	public void OnReduceDiamondReward()
	{
		decrementDictionaryValue( "DIAMONDS", DIAMOND_AMOUNT);
	}

	public void onAddCoinReward()
	{
		incrementDictionaryValue( "COINS", COIN_AMOUNT);
	}

	public void OnReduceCoinReward()
	{
		decrementDictionaryValue( "COINS", COIN_AMOUNT);
	}

	public void onAddRewardBooster()
	{
		// The booster comes from currentButtonLabel; if the label names no known booster, the
		// press does nothing.
		string boosterId				= findBoosterByButtonID();
		
		if( string.IsNullOrEmpty( boosterId ) )
		{
			return;
		}

		incrementDictionaryValue( boosterId, BOOSTER_COUNT);
	}

	public void onReduceRewardBooster()
	{
		string boosterId				= findBoosterByButtonID();

		if( string.IsNullOrEmpty( boosterId ) )
		{
			return;
		}

		decrementDictionaryValue( boosterId, BOOSTER_COUNT);
	}

	/// <summary>
	/// Returns the id in CoinBoosterIds that exactly matches the label (case-sensitive), or null
	/// when none matches.
	/// </summary>
	private string findBoosterByButtonID()
	{
		foreach( string boosterId in CheatManager.Instance.CoinBoosterIds )
		{
			if( string.Equals(currentButtonLabel, boosterId))
			{
				return boosterId;
			}
		}

		return null;
	}

	public void onRewardShow()
	{
		// An empty dictionary sends nothing, so pressing show with no reward set up is a no-op.
		if( 0 == dataDictionary.Count )
		{
			return;
		}

		Dictionary<string, string> evtData					= new Dictionary<string,string>();
		
		// Each value is turned into a string in a separate dictionary, which is what the event
		// receives.
		foreach( KeyValuePair<string, object> kvp in dataDictionary )
		{
			evtData.Add( kvp.Key, kvp.Value.ToString() );
		}

		// The running totals are replaced before the timer starts, so the delayed dispatch carries
		// a snapshot and later clicks build a new reward from empty.
		InitializeDataDictionary();

		// The dispatch happens only when the alarm fires, REWARD_POPUP_DELAY later in the timer's
		// own unit, and it uses whatever dispatcher is set at that moment.
		TimerPlus.startAlarm( REWARD_POPUP_DELAY, () => {
			dispatcher.Dispatch("beginRewardPlayer", evtData );
		} );

	}	

	public void OnAddXPClicked()
	{
		AddToDictionary("value", XP_AMOUNT);
		dispatcher.Dispatch("debugUpdateXp", new DebugEvent("debugUpdateXp", dataDictionary) );
	}

	public void OnReduceXPClicked()
	{
		AddToDictionary("value", -XP_AMOUNT);
		dispatcher.Dispatch("debugUpdateXp", new DebugEvent("debugUpdateXp", dataDictionary) );
	}

	public void OnPlayerLevelUpClicked()
	{
		dispatcher.Dispatch("debugLevelUpXp");
	}
	
	public void OnSelectLevelSliderMoved()
	{
		// A delegate made from the same method on the same instance compares equal to one stored
		// earlier. The lookup therefore finds the button only if the map was filled from this
		// instance's OnSuiteUnlockButtonClicked; otherwise the indexer throws
		// KeyNotFoundException.
		Action action = OnSuiteUnlockButtonClicked;
		
		Button button = CheatManager.Instance.CallbackToButtonMap[action];
		// The button shows the raw float, for example 12 or 12.5, with no rounding.
		button.GetComponentInChildren<Text>().text = currentSliderValue.ToString();
	}

	public void OnSuiteUnlockButtonClicked()
	{
		float level = currentSliderValue;
		// Unlike the other "value" payloads, this one is a float rather than an int.
		AddToDictionary("value", level);
		dispatcher.Dispatch("debugUnlockToLevel", new DebugEvent("debugUnlockToLevel", dataDictionary) );
	}

	public void OnClearServerClicked()
	{
		Debug.Log("Clear: Change to Default server");
		// An empty value is logged as the default server; each server button below writes the
		// chosen environment's name into the same key.
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, string.Empty);
	}
	
	public void OnDevServerClicked()
	{
		Debug.Log("Change to Dev server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.DEV.name);
	}

	public void OnIntServerClicked()
	{
		Debug.Log("Change to INT server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.INT.name);
	}
	
	public void OnIntTwoServerClicked()
	{
		Debug.Log("Change to INT TWO server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.INT_TWO.name);
	}

	public void OnStabilityServerClicked()
	{
		Debug.Log("Change to Stability server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.STABILITY.name);
	}
	
	public void OnStabilityTwoServerClicked()
	{
		Debug.Log("Change to Stability Two server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.STABILITY_TWO.name);
	}

	public void OnSTAGEServerClicked()
	{
		Debug.Log("Change to STAGE server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.STAGE.name);
	}

	public void OnLoadtestServerClicked()
	{
		Debug.Log("Change to Loadtest server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.LOADTEST.name);
	}
	
	public void OnPRODServerClicked()
	{
		Debug.Log("Change to PROD server");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ENVIRONMENT_KEY, Slingshot.Core.ServerEnvironment.PROD.name);
	}

	public void OnClearAssetBucketClicked()
	{
		Debug.Log("Clear: Change to Default asset bucket");
		// Changing the bucket key goes together with emptying the matching local directory, so
		// files cached under the previous setting are not kept.
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ASSET_BUCKET_KEY, string.Empty);
		
		CascadeFilePaths cascadeFilePaths		= new CascadeFilePaths();
		NukeDirectory(cascadeFilePaths.assetsDlcDirectory);
	}

	public void OnClearConfigBucketClicked()
	{
		Debug.Log("Clear: Change to Default config bucket");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_CONFIG_BUCKET_KEY, string.Empty);

		CascadeFilePaths cascadeFilePaths		= new CascadeFilePaths();
		NukeDirectory(cascadeFilePaths.configAppDataDirectory);
	}

	// Developer Bucket Cheats
	public void OnTalvaLixAssetBucketClicked()
	{
		Debug.Log("Change to developer Asset bucket");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_ASSET_BUCKET_KEY, "cascade-assets-developer");
		
		CascadeFilePaths cascadeFilePaths		= new CascadeFilePaths();
		NukeDirectory(cascadeFilePaths.assetsDlcDirectory);
	}
	
	public void OnTalvaLixConfigBucketClicked()
	{
		Debug.Log("Change to to developer config bucket");
		PlayerPrefs.SetString(Slingshot.Core.ServerEnvironment.CHEAT_CONFIG_BUCKET_KEY, "cascade-assets-developer");
		
		CascadeFilePaths cascadeFilePaths		= new CascadeFilePaths();
		NukeDirectory(cascadeFilePaths.configAppDataDirectory);
	}

	/// <summary>
	/// Deletes every file directly inside path and each subdirectory with all its contents, but
	/// leaves path itself in place. A missing path makes GetFiles throw DirectoryNotFoundException.
	/// </summary>
	private void NukeDirectory( String path )
	{
		DirectoryInfo directoryInfo		= new DirectoryInfo(path);

		foreach (FileInfo file in directoryInfo.GetFiles())
		{
			file.Delete();
		}
		
		foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
		{
			subDirectory.Delete(true);
		}
	}

	public void OnTriggerActionsClicked()
	{
		Dictionary<string, object> eventData = new Dictionary<string, object>();
		// The enum is cast to int before it goes into the payload.
		eventData.Add("TriggerActionResolvePrefix", (int)ResolveTriggerPrefix.TEST);
		dispatcher.Dispatch( "TriggerActions_Test", new DataEvent( "TriggerActions_Test", false, eventData) );
	}
	public void OnPopulatePredeterminedGaffsClicked()
	{
		CheatManager.Instance.CurrentPage = "GaffsMenu";
		CheatManager.Instance.ShowGaffsMenu();
	}

	public void OnPredeterminedGaffClicked()
	{
		Dictionary<string, object> gaffEventData 				= new Dictionary<string, object>();
		
		List<ComboObject> comboObjects							= new List<ComboObject>( CheatManager.Instance.gaffsMenu.ComboObjects );
		List<uint> debugResults									= new List<uint>();
		
		// The loop has no break, so when several combos share the name the last one wins; if none
		// matches, an empty list is dispatched.
		foreach( ComboObject comboObject in comboObjects )
		{
			if( string.Equals( comboObject.Name, currentButtonLabel ) )
			{
				debugResults					= new List<uint>( comboObject.Combinaison );
			}
		}
		
		gaffEventData.Add( "gaffResults", debugResults );
		dispatcher.Dispatch( "debugCustomGaff" , new DebugEvent( "debugCustomGaff", gaffEventData ) );
	}

	public void OnBoostersClicked()
	{
		CheatManager.Instance.CurrentPage = "BoostersMenu";
		CheatManager.Instance.ShowBoosterMenu();
	}

	public void onRewardClicked()
	{
		// Each visit to the reward menu starts with empty reward totals.
		InitializeDataDictionary();
		CheatManager.Instance.CurrentPage = "RewardMenu";
		CheatManager.Instance.ShowRewardsMenu();
	}

	public void OnUpsightClicked()
	{
		CheatManager.Instance.CurrentPage = "UpsightMenu";
		CheatManager.Instance.ShowUpsightMenu();
	}

	public void OnJackpotClicked()
	{
		CheatManager.Instance.CurrentPage = "JackpotMenu";
		CheatManager.Instance.ShowJackpotMenu();
	}

	public void OnSelectPickerGameModeClicked()
	{
		CheatManager.Instance.CurrentPage = "PickersMenu";
		CheatManager.Instance.ShowPickersMenu();
	}

	public void OnSelectMSafeModeClicked()
	{
		CheatManager.Instance.CurrentPage = "MSafeMenu";
		CheatManager.Instance.ShowMSafeMenu();
	}

	public void OnAwardBoosterPackClicked()
	{
		string productId			= string.Empty;

		// If no id matches, productId stays empty and the request is still dispatched.
		foreach( string boosterPackId in CheatManager.Instance.BoosterPackIds )
		{
			if( string.Equals(currentButtonLabel, boosterPackId))
			{
				productId			= boosterPackId;
				break;
			}
		}

		// The cast to int keeps only the low 32 bits of the tick count, so the range can be
		// negative; the number drawn becomes the suffix of the "Cheat_" invoice id.
		long ticks					= Singleton<ServerTime>.Instance.getDateTime().Ticks;
		int randomnum				= RandomNumberGeneratorUtil.getRandomIntInRange( (int)ticks, (int)ticks + 1000 );

		Dictionary<string, object> made_data = new Dictionary<string, object>()
		{
			{ "itemId", productId },
			{ "invoiceId", "Cheat_" + randomnum.ToString() },
			{ "playUnpack", false }
		};

		dispatcher.Dispatch("RequestBoostersPackResultCommand", new RestServiceCommandEvent("RequestBoostersPackResultCommand", made_data, null, null, null));
	}

	public void GenerateNullException()
	{
		//For testing GAF manually crafted messages.
		CheatManager myCheatManagerIAmNotConstructed 			= null;
		string assetsVersion									= myCheatManagerIAmNotConstructed.AssetsVersion;
	}

	public String getUAChannelID()
	{
		return UAirship.GetChannelId();
	}

	public void GoBackToMainMenu()
	{
		CheatManager.Instance.CurrentPage = "MainMenu";
		ShowMenu();
	}

	public void OnBackButtonInGaffsMenuClicked()
	{
		CheatManager.Instance.CurrentPage = "SlotsMenu";
		ShowMenu();
	}

	public void OnBackButtonInBoostersClicked()
	{
		CheatManager.Instance.CurrentPage = "MainMenu";
		ShowMenu();
	}

	public void OnBackButtonInRewardsClicked()
	{
		CheatManager.Instance.CurrentPage = "MainMenu";
		ShowMenu();
	}

    public void OnQuitClicked()
    {
		CheatManager.Instance.CloseCheatMenu();
    }

	public void TogglePerformanceStats()
    {
        CheatManager.Instance.ToggleProfilingStats = !CheatManager.Instance.ToggleProfilingStats;
    }

    public void TogglePerformanceGCStats()
    {
        CheatManager.Instance.ToggleProfilingGCStats = !CheatManager.Instance.ToggleProfilingGCStats;
        // Keeps the memory profiler object's active state in step with the flag just toggled.
        CheatManager.Instance.profilerMemoryComponent.SetActive( CheatManager.Instance.ToggleProfilingGCStats );
    }

	public void ToggleCustomMessages()
	{
		CheatManager.Instance.ToggleCustomMessages = !CheatManager.Instance.ToggleCustomMessages;
	}

	public void ToggleSynergyAndEADeviceMessage()
	{
		CheatManager.Instance.ToggleSynergyAndMigration = !CheatManager.Instance.ToggleSynergyAndMigration;
	}
	
	public void TogglePooling()
	{
		CheatManager.Instance.Pooling = !CheatManager.Instance.Pooling;
	}

	public void onLoggerWindowClicked()
	{
		// Without a console object from setConsoleObj this does nothing; it can only open the
		// logger, never hide it.
		if( consoleObj == null )
		{
			return;
		}

		LoggerWindow logger = consoleObj.GetComponent<LoggerWindow>();

		if( logger != null && !logger.show )
		{
			logger.show = true;
		}
	}

	public void OnUpsightDebugModuleClicked()
	{
		Debug.Log("Change to Upsight Debug Module");
		// The setting is stored as the string "true" or "false", not as a bool.
		PlayerPrefs.SetString(PlayHavenInitCommand.CHEAT_UPSIGHT_DEBUG_KEY, "true");
	}

	public void OnUpsightLiveModuleClicked()
	{
		Debug.Log("Change to Upsight Live Module");
		PlayerPrefs.SetString(PlayHavenInitCommand.CHEAT_UPSIGHT_DEBUG_KEY, "false");
	}

	public void OnBackButtonInUpsightModuleClicked()
	{
		CheatManager.Instance.CurrentPage = "MainMenu";
		ShowMenu();
	}

	public void OnCheatJackpotAndAskToBeDeclaredWinnerClicked()
	{
		// The jackpot id is read when the button is pressed, so it names whichever jackpot was
		// last chosen on the bet selection screen.
		RestServiceCommandEvent evt					= new RestServiceCommandEvent( "RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner",
		                                                                          new Dictionary<string, object>{
			{ "jackpotId", JackpotManager.LastBetSelectionScreenJackpotId }
		}, null, null, null);
		dispatcher.Dispatch( "RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner", evt);
	}

	public void OnCheatPickerStandardModeClicked()
	{
		CheatManager.PICKER_GAME_MODE		= CheatManager.PickerMode.STANDARD;
	}
	
	public void OnCheatPickerMatchModeClicked()
	{
		CheatManager.PICKER_GAME_MODE		= CheatManager.PickerMode.MATCH;
	}

	public void OnCheatPickerMultiplierModeClicked()
	{
		CheatManager.PICKER_GAME_MODE		= CheatManager.PickerMode.MULTIPLIER;
	}

	public void OnCheatPickerStrikeModeClicked()
	{
		CheatManager.PICKER_GAME_MODE		= CheatManager.PickerMode.STRIKE;
	}

	public void OnCheatPickerRejectModeClicked()
	{
		CheatManager.PICKER_GAME_MODE		= CheatManager.PickerMode.REJECT;
	}

	public void OnLowIncreaseMSafeFillRateClicked()
	{
		// There are three step sizes in each direction: 0.001, 0.01 and 0.1, passed as double.
		dispatchModifyFillRateEvent( 0.001 );
	}
	
	public void OnLowDecreaseMSafeFillRateClicked()
	{
		dispatchModifyFillRateEvent( (-0.001) );
	}

	public void OnMediumIncreaseMSafeFillRateClicked()
	{
		dispatchModifyFillRateEvent( (0.01) );
	}
	
	public void OnMediumDecreaseMSafeFillRateClicked()
	{
		dispatchModifyFillRateEvent( (-0.01) );
	}

	public void OnHighIncreaseMSafeFillRateClicked()
	{
		dispatchModifyFillRateEvent( (0.1) );
	}
	
	public void OnHighDecreaseMSafeFillRateClicked()
	{
		dispatchModifyFillRateEvent( (-0.1) );
	}

	public void OnToasterViewTimeIncrease()
	{
		// Steps are 1000 for view time and 30000 for interval, with the sign setting the
		// direction.
		dispatchToasterTimeChanges( "Toaster View Time", 1000f );
	}

	public void OnToasterViewTimeDecrease()
	{
		dispatchToasterTimeChanges( "Toaster View Time", (-1000f) );
	}
	
	public void OnToasterIntervalIncrease()
	{
		dispatchToasterTimeChanges( "Toasters Interval Time", 30000f );
	}
	
	public void OnToasterIntervalDecrease()
	{
		dispatchToasterTimeChanges( "Toasters Interval Time", (-30000f) );
	}

	private void dispatchModifyFillRateEvent( double mSafeFillRateModifier )
	{
		dispatcher.Dispatch("updateDalvatiaSafeFillRate", new DebugEvent( "updateDalvatiaSafeFillRate", new Dictionary<string, object>{
				{ "modifyBy", mSafeFillRateModifier }
			} ));
		
		CheatManager.Instance.updateSpecificLabel( "MSafe Fill Rate" );
	}

	/// <summary>
	/// eventType is used both as the payload key and as the label name passed to
	/// updateSpecificLabel after the dispatch.
	/// </summary>
	private void dispatchToasterTimeChanges( string eventType, float timeInterval )
	{
		dispatcher.Dispatch("updateMsafeToasterTimes", new DebugEvent( "updateMsafeToasterTimes", new Dictionary<string, object>{
				{ eventType, timeInterval }
			} ));

		CheatManager.Instance.updateSpecificLabel( eventType );
	}
}
