/*
 * Builds the flat, ordered list of rows that the cheat menu draws. Each row pairs a key with a
 * widget kind and its buttons, and every key starts with a page prefix such as "MainMenu_" or
 * "SettingsMenu_". AddCheatData creates the CheatCallbacks instance and appends every fixed page
 * in one pass. The other public Add methods rebuild one page from live CheatManager data, first
 * removing rows whose key contains that page's prefix. Every row is assembled in the shared
 * working fields and committed with AddToList, which stores it and replaces those fields. Only
 * AddCheatData assigns Cheat, so it has to run before any page rebuild.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CheatData
{
	
	/// <summary>
	/// Committed rows in insertion order. Page rebuilds never edit this list in place; they point
	/// the field at a new list holding the surviving rows.
	/// </summary>
	private BetterList<CheatTupleData> cheatData;

	/// <summary>
	/// Working row. SetTupleData fills it and AddToList commits it, after which a new one takes its
	/// place.
	/// </summary>
	private CheatTupleData cheatTupleData;

	/// <summary>
	/// Buttons for the working row. Every Add since the last AddToList lands in the same row, so a
	/// SINGLE_BUTTON or SLIDER row takes one Add, a DOUBLE_BUTTON row two, and a TEXT row none (it
	/// passes null instead).
	/// </summary>
	private BetterList<CheatButtonData> buttonDataList;

	private CheatButtonData cheatButtonData;

	/// <summary>
	/// Handler object whose methods are bound into every button. It stays null until AddCheatData
	/// runs, and binding this.Cheat.X to a null instance throws at the first button of any page
	/// rebuild.
	/// </summary>
	private CheatCallbacks Cheat;

	/// <summary>
	/// Starts with no rows and with working objects ready for the first row. Cheat is left
	/// unassigned here.
	/// </summary>
	public CheatData()
	{
		this.cheatData = new BetterList<CheatTupleData>();
		this.ResetLocalVariables();
	}

	/// <summary>
	/// Commits the working row, then swaps in fresh working objects so the next row starts with an
	/// empty button list. Besides the constructor, this is the only place the working objects are
	/// renewed, so every row must go through it.
	/// </summary>
	private void AddToList(CheatTupleData data)
	{
		this.cheatData.Add(data);
		this.ResetLocalVariables();
	}

	/// <summary>
	/// Removes every row whose key contains "GaffsMenu" anywhere, not only at the start. The
	/// survivors are copied into a temporary list and then into a new list assigned to cheatData,
	/// so their relative order is kept.
	/// </summary>
	private void RemoveGaffsDataFromList()
	{
		BetterList<CheatTupleData> cheatDataListWithoutGaffsData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in this.cheatData)
		{
			// Example: "GaffsMenu_Previous_TopOfPage" is dropped, while "SlotsMenu_Symbol
			// Combinations" stays.
			if (!data.CheatType.Contains("GaffsMenu"))
			{
				cheatDataListWithoutGaffsData.Add(data);
			}
		}

		// From here the field refers to a new list, so a list taken earlier from GetCheatDataList
		// keeps the old rows, including the removed ones.
		cheatData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in cheatDataListWithoutGaffsData)
		{
			this.cheatData.Add(data);
		}
	}

	/// <summary>
	/// Same filtering as the gaffs removal, for keys containing "BoostersMenu", leaving cheatData
	/// as a new list in the old order.
	/// </summary>
	private void RemoveBoosterPacksDataFromList()
	{
		BetterList<CheatTupleData> cheatDataListWithoutGaffsData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in this.cheatData)
		{
			// Each booster row's key is "BoostersMenu_" followed by an id, so all of them match
			// here along with both back rows.
			if (!data.CheatType.Contains("BoostersMenu"))
			{
				cheatDataListWithoutGaffsData.Add(data);
			}
		}

		cheatData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in cheatDataListWithoutGaffsData)
		{
			this.cheatData.Add(data);
		}
	}

	/// <summary>
	/// Removes every row whose key contains the module page prefix. It leaves cheatData as a new
	/// list holding the remaining rows in their previous order, which matches the other removal
	/// helpers.
	/// </summary>
	private void RemoveUpsightModuleDataFromList()
	{
		BetterList<CheatTupleData> cheatDataListWithoutUpsightModuleData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in this.cheatData)
		{
			if (!data.CheatType.Contains("UpsightMenu"))
			{
				cheatDataListWithoutUpsightModuleData.Add(data);
			}
		}

		cheatData = cheatDataListWithoutUpsightModuleData;

		cheatData = new BetterList<CheatTupleData>();

		foreach (CheatTupleData data in cheatDataListWithoutUpsightModuleData)
		{
			this.cheatData.Add(data);
		}
	}

	/// <summary>
	/// Gives the working row and its button list new empty instances. cheatButtonData is set to an
	/// empty label with a null handler.
	/// </summary>
	private void ResetLocalVariables()
	{
		this.cheatTupleData = new CheatTupleData();
		this.buttonDataList = new BetterList<CheatButtonData>();
		this.cheatButtonData = new CheatButtonData(string.Empty, null);
	}

	/// <summary>
	/// Appends the fixed pages in this order: main, about, settings, server, assets, config,
	/// performance, slots, jackpot, pickers, MSafe and video ads. Nothing is removed first, so a
	/// second call appends a second copy of every row and replaces Cheat. The earlier copies stay
	/// bound to the previous CheatCallbacks instance.
	/// </summary>
	public void AddCheatData()
	{
		// Must be assigned before the first binding, because each this.Cheat.X below captures
		// whichever instance the field holds at that moment.
		this.Cheat = new CheatCallbacks();

		// The main page starts and ends with a quit row bound to the same handler, keyed
		// _TopOfPage and _BottomOfPage. The other fixed pages follow the same pattern with their
		// back rows.
		this.buttonDataList.Add(new CheatButtonData("Exit", this.Cheat.OnQuitClicked));
		// The three-step order of Add, then SetTupleData, then AddToList is what ties a button to
		// its row. Moving an Add after AddToList would attach it to the following row instead.
		this.cheatTupleData.SetTupleData("MainMenu_Quit_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnAboutClicked));
		this.cheatTupleData.SetTupleData("MainMenu_About", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnSettingsClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Settings", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnServerClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Server", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// This method adds no RewardMenu_ rows. That page's contents come only from
		// AddRewardSelectionData.
		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.onRewardClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Reward", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnAssetsClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Assets", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnConfigClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Config", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Stats", this.Cheat.OnPerformanceClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Performance", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.onLoggerWindowClicked));
		this.cheatTupleData.SetTupleData("MainMenu_LoggerWindow", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The slots page is built below, but the gaffs page it leads to comes only from
		// AddGaffsData.
		this.buttonDataList.Add(new CheatButtonData("Slots", this.Cheat.OnSlotsClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Slots", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// No BoostersMenu_ rows are added in this method. AddBoosterPacksData supplies them from
		// CheatManager data.
		this.buttonDataList.Add(new CheatButtonData("Boosters", this.Cheat.OnBoostersClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Boosters", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Jackpot", this.Cheat.OnJackpotClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Jackpot", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Picker Game", this.Cheat.OnSelectPickerGameModeClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Pickers", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("MSafe", this.Cheat.OnSelectMSafeModeClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Dalvatia Safe", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// No rows for this module's page are added here. AddUpsightModuleData builds that page.
		this.buttonDataList.Add(new CheatButtonData("UpsightModule", this.Cheat.OnUpsightClicked));
		this.cheatTupleData.SetTupleData("MainMenu_UpsightModule", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		// The VideoAds button row is followed directly by a TEXT row, with no blank line between
		// the two entries.
		this.buttonDataList.Add(new CheatButtonData("VideoAds", this.Cheat.onVideoAdClicked));
		this.cheatTupleData.SetTupleData("MainMenu_VideoAds", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		// A TEXT row passes null for its buttons. The empty list created by the previous AddToList
		// stays in the working fields and serves the next row.
		this.cheatTupleData.SetTupleData("MainMenu_VideoAdsRewards", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Reset", this.Cheat.OnResetTnTIDClicked));
		this.cheatTupleData.SetTupleData("MainMenu_TnT ID", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The transition page is rebuilt by AddTransitionTimeMenu, because its rows depend on the
		// keys of CheatManager.transitionTime.
		this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnTransitionTimeClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Loading time Transition", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.OnDebugButtonVisibleClick));
		// The Toggle label is fixed text and does not show the current visibility state.
		this.cheatTupleData.SetTupleData("MainMenu_CheatButton Visible", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Exit", this.Cheat.OnQuitClicked));
		this.cheatTupleData.SetTupleData("MainMenu_Quit_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//About

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// About page. Apart from its two back rows, every row is TEXT.
		this.cheatTupleData.SetTupleData("AboutMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// These rows carry only labels. Nothing in this class supplies the values shown beside
		// them.
		this.cheatTupleData.SetTupleData("AboutMenu_TnT ID", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Bundle ID", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Client Version", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Environment", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Build Changelist", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_DLC Index", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Server API Version", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Assets Version", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Facebook App Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Device Platform Region", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_GCM Sender Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_DLC Suffix", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Google Games App Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Google Games OAuth Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Airship Key", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Airship Secret", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_PlayHaven Token", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_PlayHaven Secret", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Current Language", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_MAC Address", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_IP Address", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_EA Device Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_EA Hardware Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Sell Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Synergy Id", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("AboutMenu_Asset Fidelity", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// The closing back row binds the same handler as the opening one, so either end of the
		// long list leads back to the main page rows.
		this.cheatTupleData.SetTupleData("AboutMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Settings
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("SettingsMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The plain Cheat reads the same field as this.Cheat, so the handler binds to the instance
		// created at the start of this method.
		this.buttonDataList.Add(new CheatButtonData("Restart Game", Cheat.OnFakeDynamicConfigDeployedRequiringNewAssets));
		this.cheatTupleData.SetTupleData("SettingsMenu_Fake dynamic config deploy to download new assets", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// DOUBLE_BUTTON rows take two Adds before SetTupleData, always in increase-then-decrease
		// order on this page.
		this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.OnAddDiamondsClicked));
		this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.OnReduceDiamondsClicked));
		this.cheatTupleData.SetTupleData("SettingsMenu_Diamonds", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.OnAddCoinsClicked));
		this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.OnReduceCoinsClicked));
		this.cheatTupleData.SetTupleData("SettingsMenu_Coins", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.OnAddXPClicked));
		this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.OnReduceXPClicked));
		this.cheatTupleData.SetTupleData("SettingsMenu_XP", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// A single button row, separate from the XP plus/minus pair above it.
		this.buttonDataList.Add(new CheatButtonData("Level UP", this.Cheat.OnPlayerLevelUpClicked));
		this.cheatTupleData.SetTupleData("SettingsMenu_XP Level", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The slider is stored as a one-entry button list with an empty label, carrying only its
		// handler.
		this.buttonDataList.Add(new CheatButtonData(string.Empty, this.Cheat.OnSelectLevelSliderMoved));
		this.cheatTupleData.SetTupleData("SettingsMenu_Select Level", CheatWidget.SLIDER, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The button label is the literal text "0". This code does not update it.
		this.buttonDataList.Add(new CheatButtonData("0", this.Cheat.OnSuiteUnlockButtonClicked));
		this.cheatTupleData.SetTupleData("SettingsMenu_Unlock Level (WILL FORCE SAVE. PLEASE RESTART AFTER SETTING)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("GenerateNullException", this.Cheat.GenerateNullException));
		this.cheatTupleData.SetTupleData("SettingsMenu_NullException", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("SettingsMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Server
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("ServerMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// Server page. Each row is one SINGLE_BUTTON whose key holds the instruction text and
		// whose label is the short server name.
		this.buttonDataList.Add(new CheatButtonData("Clear", this.Cheat.OnClearServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to Default server from BuildConfig.properties(Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Dev", this.Cheat.OnDevServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to Dev server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("INT", this.Cheat.OnIntServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to INT server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("INT TWO", this.Cheat.OnIntTwoServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to INT TWO server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Stability", this.Cheat.OnStabilityServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to Stability server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Stability Two", this.Cheat.OnStabilityTwoServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to Stability Two server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("STAGE", this.Cheat.OnSTAGEServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to STAGE server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Loadtest", this.Cheat.OnLoadtestServerClicked));
		this.cheatTupleData.SetTupleData("ServerMenu_Change to Loadtest server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

        // Same pattern as the other server rows, with its own handler.
        this.buttonDataList.Add(new CheatButtonData("PROD", this.Cheat.OnPRODServerClicked));
        this.cheatTupleData.SetTupleData("ServerMenu_Change to PROD server (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
        this.AddToList(this.cheatTupleData);



        this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("ServerMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Assets
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("AssetsMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// Assets page, built the same way as the server page: one clear row and one named bucket
		// row between two back rows.
		this.buttonDataList.Add(new CheatButtonData("Clear", this.Cheat.OnClearAssetBucketClicked));
		this.cheatTupleData.SetTupleData("AssetsMenu_Change to Default assets bucket (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		
		this.buttonDataList.Add(new CheatButtonData("talvalix", this.Cheat.OnTalvaLixAssetBucketClicked));
		this.cheatTupleData.SetTupleData("AssetsMenu_TalvaLix to TalvaLix asset bucket(Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("AssetsMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Config
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("ConfigMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// Config page, with the same layout as the assets page.
		this.buttonDataList.Add(new CheatButtonData("Clear", this.Cheat.OnClearConfigBucketClicked));
		this.cheatTupleData.SetTupleData("ConfigMenu_Change to Default config bucket (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("talvalix", this.Cheat.OnTalvaLixConfigBucketClicked));
		this.cheatTupleData.SetTupleData("ConfigMenu_TalvaLix to TalvaLix config bucket(Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("ConfigMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Performance
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("PerformanceMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// Performance page. The Toggle rows bind separate handlers, and their labels never change.
		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.TogglePerformanceStats));
		this.cheatTupleData.SetTupleData("PerformanceMenu_Stats", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.TogglePerformanceGCStats));
		this.cheatTupleData.SetTupleData("PerformanceMenu_GC", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.ToggleCustomMessages));
		this.cheatTupleData.SetTupleData("PerformanceMenu_Messages", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Toggle", this.Cheat.ToggleSynergyAndEADeviceMessage));
		this.cheatTupleData.SetTupleData("PerformanceMenu_SynergyEADeviceID", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The label is chosen once, from CheatManager.Instance.Pooling at the moment AddCheatData
		// runs. Clicking does not rewrite it here, and a null Instance would throw while the list
		// is being built.
		this.buttonDataList.Add(new CheatButtonData(CheatManager.Instance.Pooling ? "Enabled" : "Disabled", this.Cheat.TogglePooling));
		this.cheatTupleData.SetTupleData("PerformanceMenu_TogglePooling", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// This handler is an inline lambda rather than a CheatCallbacks method, so it does not
		// depend on the Cheat instance.
		this.buttonDataList.Add(new CheatButtonData("Profile MEM", () =>
		{
			// Sum of the per-texture sizes in whole KB. Each texture is truncated before it is
			// added, so three textures of 1,500 bytes add 1 KB each, giving 3 KB rather than 4.
			int totalSize = 0;
			string texData = "Texture usage summary: ";
			// Resources.FindObjectsOfTypeAll returns every loaded Texture2D, including assets not
			// in any open scene. Only names containing the marker checked below are reported.
			Texture2D[] textures = Resources.FindObjectsOfTypeAll<Texture2D>();
			for (int index = 0; index < textures.Length; index++)
			{
				Texture2D tex = textures[index];
				var desc = tex.name;
				// A nameless texture becomes "<unknown>", which lacks the marker, so the next
				// check skips it as well.
				if (string.IsNullOrEmpty(desc)) desc = "<unknown>";
				if (!desc.Contains("BitmapAsset: ")) { continue; }
				// The hexadecimal instance id tells apart textures that share a name.
				desc += ":" + tex.GetInstanceID().ToString("X");
				// Integer division truncates, so any texture under 1024 bytes reports 0 KB and
				// adds nothing to the total.
				int bytes = Profiler.GetRuntimeMemorySize(tex) / 1024;
				totalSize += bytes;
				texData += "\n" + desc + ": " + tex.width + " x " + tex.height + " - F: " + tex.format + ", M: " + tex.mipmapCount + ", S: " + bytes + "KB";
				// Flushes when the raw array index is a multiple of 6. Skipped textures still
				// count toward the index but jump past this check. Example: with matches at
				// indices 2, 6 and 7, the first message holds the header plus 2 and 6, and 7 goes
				// out with the total.
				if (index % 6 == 0)
				{
					UnityEngine.Debug.Log(texData);
					texData = string.Empty;
				}
			}
			// The text left since the last flush is always logged with the total. If no texture
			// matches, a single message holds the header and "Total: 0KB".
			texData += "\nTotal: " + totalSize + "KB";
			UnityEngine.Debug.Log(texData);
		}));
		this.cheatTupleData.SetTupleData("PerformanceMenu_ResourcesSummary", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("PerformanceMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Slots
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// Slots page. It has one action row between its back rows.
		this.cheatTupleData.SetTupleData("SlotsMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Predetermined Gaffs", this.Cheat.OnPopulatePredeterminedGaffsClicked));
		this.cheatTupleData.SetTupleData("SlotsMenu_Symbol Combinations", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("SlotsMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Jackpot
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// Jackpot page, built the same way as the slots page.
		this.cheatTupleData.SetTupleData("JackpotMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Force Finish", this.Cheat.OnCheatJackpotAndAskToBeDeclaredWinnerClicked));
		this.cheatTupleData.SetTupleData("JackpotMenu_End jackpot and declare me winner", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("JackpotMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Pickers
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// Pickers page. Each mode gets its own SINGLE_BUTTON row and handler.
		this.cheatTupleData.SetTupleData("PickersMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Standard", this.Cheat.OnCheatPickerStandardModeClicked));
		this.cheatTupleData.SetTupleData("PickersMenu_Standard Mode", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Match", this.Cheat.OnCheatPickerMatchModeClicked));
		this.cheatTupleData.SetTupleData("PickersMenu_Match Mode", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Multiplier", this.Cheat.OnCheatPickerMultiplierModeClicked));
		this.cheatTupleData.SetTupleData("PickersMenu_Multiplier Mode", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Strike", this.Cheat.OnCheatPickerStrikeModeClicked));
		this.cheatTupleData.SetTupleData("PickersMenu_Strike Mode", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Reject", this.Cheat.OnCheatPickerRejectModeClicked));
		this.cheatTupleData.SetTupleData("PickersMenu_Reject Mode", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("PickersMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//MSafe
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("MSafeMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// A TEXT row placed before the MSafe adjustment buttons. This class gives it no value.
		this.cheatTupleData.SetTupleData("MSafeMenu_MSafe Fill Rate", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		// Each step size gets one DOUBLE_BUTTON row. Increase and decrease have separate handlers,
		// so the step is fixed by which handler is bound, not by the label text.
		this.buttonDataList.Add(new CheatButtonData("+ 0.1%", this.Cheat.OnLowIncreaseMSafeFillRateClicked));
		this.buttonDataList.Add(new CheatButtonData("- 0.1%", this.Cheat.OnLowDecreaseMSafeFillRateClicked));
		this.cheatTupleData.SetTupleData("MSafeMenu_Low", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+ 1%", this.Cheat.OnMediumIncreaseMSafeFillRateClicked));
		this.buttonDataList.Add(new CheatButtonData("- 1%", this.Cheat.OnMediumDecreaseMSafeFillRateClicked));
		this.cheatTupleData.SetTupleData("MSafeMenu_Medium", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+ 10%", this.Cheat.OnHighIncreaseMSafeFillRateClicked));
		this.buttonDataList.Add(new CheatButtonData("- 10%", this.Cheat.OnHighDecreaseMSafeFillRateClicked));
		this.cheatTupleData.SetTupleData("MSafeMenu_High", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The two timer rows follow the same increase-then-decrease pairing as the fill rate rows.
		this.buttonDataList.Add(new CheatButtonData("+ 30sec", this.Cheat.OnToasterIntervalIncrease));
		this.buttonDataList.Add(new CheatButtonData("- 30sec", this.Cheat.OnToasterIntervalDecrease));
		this.cheatTupleData.SetTupleData("MSafeMenu_Toaster_Interval_Time", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+ 1sec", this.Cheat.OnToasterViewTimeIncrease));
		this.buttonDataList.Add(new CheatButtonData("- 1sec", this.Cheat.OnToasterViewTimeDecrease));
		this.cheatTupleData.SetTupleData("MSafeMenu_Toaster_View_Time", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// TEXT rows following the timer controls. Only their labels are set here.
		this.cheatTupleData.SetTupleData("MSafeMenu_Toasters Interval Time", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.cheatTupleData.SetTupleData("MSafeMenu_Toaster View Time", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("MSafeMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		
		//Video Ads
        this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		// The video ad page has a single back row, and it comes before that page's buttons.
		this.cheatTupleData.SetTupleData("VideoAdMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
		
		this.buttonDataList.Add(new CheatButtonData("Show Video Ad", this.Cheat.onShowVideoAds));
		this.cheatTupleData.SetTupleData("VideoAdMenu_ShowVideoAd", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	
		this.buttonDataList.Add(new CheatButtonData("ToggleAdAvailability", this.Cheat.onToggleAdAvailability));
		this.cheatTupleData.SetTupleData("VideoAdMenu_ToggleAdAvailability", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The last row of the fixed pages. Any page rebuild afterwards appends after it.
		this.buttonDataList.Add(new CheatButtonData("Show Video Ad Reward Popup", this.Cheat.onShowVideoAdRewardPopup));
		this.cheatTupleData.SetTupleData("VideoAdMenu_ShowVideoAdRewardPopup", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

	}

	/// <summary>
	/// Rebuilds the gaffs page. It removes the old GaffsMenu rows, then appends a back row, one row
	/// per stored combo and a closing back row at the end of cheatData. Both back rows use a
	/// gaffs-specific handler rather than GoBackToMainMenu.
	/// </summary>
	public void AddGaffsData()
	{		
		this.RemoveGaffsDataFromList();

		//Gaffs
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInGaffsMenuClicked));
		this.cheatTupleData.SetTupleData("GaffsMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		//Get All stored Gaffs
		List<Slingshot.Game.ComboObject> gaffs = new List<Slingshot.Game.ComboObject>(CheatManager.Instance.gaffsMenu.ComboObjects);
		
		// The List constructor copies ComboObjects, so this loop walks a snapshot taken at this
		// moment. The Count check only skips an empty loop, so an empty source still yields a page
		// with its two back rows.
		if(gaffs.Count > 0)
		{
			foreach (Slingshot.Game.ComboObject obj in gaffs)
			{
				// Every combo row binds the same handler, and "GaffsMenu_" + obj.Name is the only
				// per-combo value stored. Two combos with the same Name produce two rows with the
				// same key.
				this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnPredeterminedGaffClicked));
				this.cheatTupleData.SetTupleData("GaffsMenu_" + obj.Name, CheatWidget.SINGLE_BUTTON, this.buttonDataList);
				this.AddToList(this.cheatTupleData);
			}
		}

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInGaffsMenuClicked));
		this.cheatTupleData.SetTupleData("GaffsMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	}

	/// <summary>
	/// Rebuilds the booster page from CheatManager.Instance.BoosterPackIds. It removes old
	/// BoostersMenu rows first, then appends the back row, one row per id and the closing back row.
	/// </summary>
	public void AddBoosterPacksData()
	{		
		this.RemoveBoosterPacksDataFromList();

		//Booster Pack
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInBoostersClicked));
		this.cheatTupleData.SetTupleData("BoostersMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// The ids are enumerated directly, without a copy. An empty collection leaves just the two
		// back rows.
		if(CheatManager.Instance.BoosterPackIds.Count > 0)
		{
			foreach (string id in CheatManager.Instance.BoosterPackIds)
			{
				// Each id's row binds the same award handler, and the id appears only inside the
				// key "BoostersMenu_" + id.
				this.buttonDataList.Add(new CheatButtonData(">", this.Cheat.OnAwardBoosterPackClicked));
				this.cheatTupleData.SetTupleData("BoostersMenu_" + id, CheatWidget.SINGLE_BUTTON, this.buttonDataList);
				this.AddToList(this.cheatTupleData);
			}
		}

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInBoostersClicked));
		this.cheatTupleData.SetTupleData("BoostersMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	}

	/// <summary>
	/// Like the other page builders, this drops the "RewardMenu" rows of an earlier visit first, so
	/// repeated calls leave one copy.
	/// </summary>
	public void AddRewardSelectionData()
	{
		// Unlike the removal helpers, this assigns the filtered list itself to cheatData. The
		// match is on text anywhere in a key, so a key from another page containing "RewardMenu"
		// is dropped as well.
		BetterList<CheatTupleData> cheatDataListWithoutRewardData = new BetterList<CheatTupleData>();
		foreach (CheatTupleData data in this.cheatData)
		{
			if (!data.CheatType.Contains("RewardMenu"))
			{
				cheatDataListWithoutRewardData.Add(data);
			}
		}
		this.cheatData = cheatDataListWithoutRewardData;

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInRewardsClicked));
		this.cheatTupleData.SetTupleData("RewardMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// Coins and diamonds each get a plus/minus pair. Note the differing capitalisation of the
		// add and reduce handler names.
		this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.onAddCoinReward));
		this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.OnReduceCoinReward));
		this.cheatTupleData.SetTupleData("RewardMenu_Coins", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.onAddDiamondReward));
		this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.OnReduceDiamondReward));
		this.cheatTupleData.SetTupleData("RewardMenu_Diamonds", CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// One plus/minus row per id in CheatManager.Instance.CoinBoosterIds, all sharing the same
		// two handlers. With no ids, the page holds only the coins, diamonds and show rows between
		// its back rows.
		foreach (string id in CheatManager.Instance.CoinBoosterIds)
		{
			this.buttonDataList.Add(new CheatButtonData("+", this.Cheat.onAddRewardBooster));
			this.buttonDataList.Add(new CheatButtonData("-", this.Cheat.onReduceRewardBooster));
			this.cheatTupleData.SetTupleData("RewardMenu_" + id, CheatWidget.DOUBLE_BUTTON, this.buttonDataList);
			this.AddToList(this.cheatTupleData);
		}

		// The delay is part of the label text only. Any delay would come from the handler.
		this.buttonDataList.Add(new CheatButtonData("Show [3s delay]", Cheat.onRewardShow));
		this.cheatTupleData.SetTupleData("RewardMenu_CTA", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInRewardsClicked));
		this.cheatTupleData.SetTupleData("RewardMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	}

	/// <summary>
	/// Rebuilds the module page with fixed rows only, removing earlier copies first so repeated
	/// calls leave one set. Its back rows use a page-specific back handler.
	/// </summary>
	public void AddUpsightModuleData()
	{		
		this.RemoveUpsightModuleDataFromList();

		//Upsight Module
		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInUpsightModuleClicked));
		this.cheatTupleData.SetTupleData("UpsightMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Clear", this.Cheat.OnUpsightLiveModuleClicked));
		this.cheatTupleData.SetTupleData("UpsightMenu_Change to Live module (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("Dev", this.Cheat.OnUpsightDebugModuleClicked));
		this.cheatTupleData.SetTupleData("UpsightMenu_Change to Debug module (Restart app)", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.OnBackButtonInUpsightModuleClicked));
		this.cheatTupleData.SetTupleData("UpsightMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	}

	/// <summary>
	/// Rebuilds the transition page. It removes earlier TransitionMenu rows, then appends its rows.
	/// Unlike the other rebuilt pages, its back rows bind GoBackToMainMenu.
	/// </summary>
	public void AddTransitionTimeMenu()
	{
		this.RemoveTransitionTimeDataFromList();

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("TransitionMenu_Previous_TopOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);

		// One TEXT row per key of the static CheatManager.transitionTime, in that collection's
		// enumeration order. No timing values are attached here, only labels.
		foreach(string key in CheatManager.transitionTime.Keys)
		{
			this.cheatTupleData.SetTupleData("TransitionMenu_" + key, CheatWidget.TEXT, null);
			this.AddToList(this.cheatTupleData);
		}

		// The FilePath row always follows the per-key rows, even when transitionTime has no keys.
		this.cheatTupleData.SetTupleData("TransitionMenu_FilePath", CheatWidget.TEXT, null);
		this.AddToList(this.cheatTupleData);

		this.buttonDataList.Add(new CheatButtonData("<", this.Cheat.GoBackToMainMenu));
		this.cheatTupleData.SetTupleData("TransitionMenu_Previous_BottomOfPage", CheatWidget.SINGLE_BUTTON, this.buttonDataList);
		this.AddToList(this.cheatTupleData);
	}

	/// <summary>
	/// Removes every row whose key contains "TransitionMenu" and rebuilds cheatData as a new list
	/// in the old order.
	/// </summary>
	private void RemoveTransitionTimeDataFromList()
	{
		BetterList<CheatTupleData> cheatDataListWithoutGaffsData = new BetterList<CheatTupleData>();
		
		foreach (CheatTupleData data in this.cheatData)
		{
			if (!data.CheatType.Contains("TransitionMenu"))
			{
				cheatDataListWithoutGaffsData.Add(data);
			}
		}
		
		cheatData = new BetterList<CheatTupleData>();
		
		foreach (CheatTupleData data in cheatDataListWithoutGaffsData)
		{
			this.cheatData.Add(data);
		}
	}

	/// <summary>
	/// Returns the live list, not a copy. Later Add calls append to it in place, but a page rebuild
	/// assigns a new list to the field, so a reference taken before a rebuild keeps the old rows.
	/// </summary>
	public BetterList<CheatTupleData> GetCheatDataList()
	{
		return this.cheatData;
	}
}
