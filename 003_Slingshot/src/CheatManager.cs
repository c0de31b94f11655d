using Slingshot.Core;
using Slingshot.Game;
using Slingshot.Assets;
using calvetra.cascade.proto;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The Cheat Manager class forms the base for the cheats and GUI rendering of the debug menu.
/// The manager builds the sections of the cheat page along with their respective callbacks, maintains the cheats list
/// and keeps a data dictionary for the currently selected page.
/// </summary>
public class CheatManager : MonoBehaviour
{
	private const string TOP_OF_PAGE = "_TopOfPage";
	private const string BOTTOM_OF_PAGE = "_BottomOfPage";
	private const string TEXTFIELD_GAMEOBJECT_NAME = "Value";

	public enum PickerMode
	{
		DEFAULT = -1,
		STANDARD = 0,
		MATCH = 1,
		MULTIPLIER = 2,
		STRIKE = 3,
		REJECT = 4
	}
	
	public GaffsMenu gaffsMenu;
	/// <summary>
	/// This is static, so the mode is shared across all instances and scenes.
	/// </summary>
	public static PickerMode PICKER_GAME_MODE = PickerMode.DEFAULT;

	public double CurrentMSafeFillRateValue = 0.0;
	public float currrentMsafeToasterIntervalTime = 0;
	public float currentMsafeToasterViewTime = 0;
    private CheatData cheatData;
    private BetterList<CheatTupleData> cheatList;
    private string currentPage;
    private CheatUI cheatUI;
    private Dictionary<string, CheatTupleData> cheats;
    private bool isCheatMenuOpen;
    private GameObject gridCanvas;
    private List<string> boosterPackIds;
    private List<string> coinBoosterIds;

	public bool ToggleProfilingStats;
	public bool ToggleProfilingGCStats;
	public bool ToggleCustomMessages;
	public bool ToggleSynergyAndMigration;

	public Dictionary<Action, Button> CallbackToButtonMap = new Dictionary<Action, Button>();
	public Dictionary<string, Text> TextToLabelMap = new Dictionary<string, Text>();

	public GameObject profilerMemoryComponent;

	public string TnTID;

	public string AssetsVersion;
	public string ServerApiVersion;
	public string BuildChangelist;
	public string FacebookAppId;
	public string DevicePlatformRegion;
	public string GCMSenderId;
	public string DlcSuffix;
	public string GoogleGamesAppId;
	public string GoogleGamesOAuthId;
	public string AirshipKey;
	public string AirshipSecret;
	public string AirshipChannelID;
	public string PlayHavenToken;
	public string PlayHavenSecret;

	public string CustomLog = string.Empty;
	public string CustomException = string.Empty;
	
	private static GameObject _cheatsGO;
    private static CheatManager instance = null;
	private GUIStyle style;
	private GUIStyle style1;
	public static bool isDebugButtonVisible = true;

	[Inject]
	public SynergyIdentity synergyIdentity { get; set; }

    public bool Pooling {
        // With no stored preference, the default of 1 leaves pooling on.
        get { return PlayerPrefs.GetInt("ELEMENT_POOLING", 1) > 0; }
        set { PlayerPrefs.SetInt("ELEMENT_POOLING", value == true ? 1 : 0); }
    }

    public static CheatManager Instance {
        get {
            // this could be called before Awake happens so we need to create it here
            /*
             * GameObject
             * Cheats (Cheats)
             * CheatManager (CheatManager)
             * 
             * */
            if (null == instance) {
                _cheatsGO = new GameObject("Cheats", typeof(RectTransform));
                _cheatsGO.layer = LayerMask.NameToLayer("UI");
                // AddComponent runs Awake at once, and Awake reads transform.parent, so the parent
                // must be set in this initializer before the component is added.
                instance = (new GameObject("CheatManager") {
                    layer = LayerMask.NameToLayer("UI"),
                    transform = { parent = _cheatsGO.transform }
                }).AddComponent<CheatManager>();
                // This runs after Awake has already finished inside AddComponent.
                _cheatsGO.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);

                // GameObject.Find only sees active objects, so this lookup has to happen before
                // the object is deactivated on the next line.
                instance.profilerMemoryComponent = GameObject.Find("ProfilerGC");
                instance.profilerMemoryComponent.SetActive(false);
                
            }

            return instance;
        }
    }

	//*
	// * The method makes the cheat menu the fore most component on top of the GUI layer. This method is called 
       // * when the menu is shown.
	//*/
	public void MoveToTop() {

		if(null != _cheatsGO) {
			_cheatsGO.transform.SetAsLastSibling();
		}


	}

	//*
	// * This method returns the BooserPacks present in the current game
	//*/
    public List<string> BoosterPackIds
    {
        get
        {
            return this.boosterPackIds;
        }
    }

	//*
	// * This method returns the Coin Boosters present in the current game
	//*/
    public List<string> CoinBoosterIds
    {
        get
        {
            return this.coinBoosterIds;
        }
    }

	//*
	// * This method returns the cheats present in the current game
	//*/
    public Dictionary<string, CheatTupleData> Cheats {
        get {
            return this.cheats;
        }
    }

	//*
	// * Sets the current page from the cheat menu panel
	//*/
    public string CurrentPage {
        set {
            this.currentPage = value;
        }
    }

	//*
	// * This method will update the list of boosterpack Ids from the given packs
	//*/
    public void updateBoosterPackIds(List<BoosterPack> packs)
    {
        // An existing list is cleared rather than replaced, so anyone holding the BoosterPackIds
        // reference sees the new contents.
        if (this.boosterPackIds == null)
        {
            this.boosterPackIds = new List<string>(); 
        }
        else
        {
            this.boosterPackIds.Clear();
        }

        foreach( BoosterPack pack in packs )
        {
            this.boosterPackIds.Add(pack.id);
        }

    }

	
	//*
	// * This method updates the list of coin booster Ids from the given boosters
	//*/
	public void updateBoosterIds(List<Booster> boosters)
	{
		if (this.coinBoosterIds == null)
		{
			this.coinBoosterIds = new List<string>();
		}
		else
		{
			this.coinBoosterIds.Clear();
		}
		
		foreach( Booster booster in boosters )
		{
			// Only COINS boosters are listed as coin boosters.
			if(booster.type == BoosterType.COINS)
			{
				this.coinBoosterIds.Add(booster.id);
			}
		}
		
	}

	//*
	// * This method inisilizes the manager attribuets
	//*/
    void Awake() {
        // Awake also runs inside the Instance getter when it creates the object, so both paths
        // leave this component as the single instance.
        instance = this;
        this.currentPage = "MainMenu";
        this.cheatData = new CheatData();
        cheatData.AddCheatData();
        this.cheatList = new BetterList<CheatTupleData>();
        this.cheatList = cheatData.GetCheatDataList();
        this.gaffsMenu = gameObject.AddComponent<GaffsMenu>();
        this.cheatUI = gameObject.AddComponent<CheatUI>();
        this.cheatUI.Initialize();

		ToggleProfilingStats = false;
		ToggleProfilingGCStats = false;
		ToggleCustomMessages = false;

		style = new GUIStyle();
		style.normal.textColor = Color.white;
        Color btnColor = new Color(48.0f/255, 94.0f/255, 119.0f/255, .6f);
        // MakeTex fills a 200 by 40 texture, which is 8,000 pixels of one color.
        style.normal.background = MakeTex(200, 40,btnColor);
        style.alignment = TextAnchor.MiddleCenter;

        style1 = new GUIStyle();
        // An alpha of zero makes this background invisible; it is used for the hidden debug
        // button.
        Color ansColor1 = new Color(48.0f / 255, 94.0f / 255, 119.0f / 255, 0f);
        style1.normal.background = MakeTex(200, 40, ansColor1);

        // This is looked up under the parent object, so the parent must already be set when Awake
        // runs.
        gridCanvas = gameObject.transform.parent.transform.FindChild("Cheats Grid").gameObject;

        // Kilobytes are converted to whole megabytes. The value is read once here and is not
        // refreshed while the menu is shown.
        freeSpace = ((uint)(MemoryStatsFetcher.GetSystemAvailableMemKiloBytes() / 1024)).ToString();
        Debug.Log("GetAndroidSystemMemoryInfo::: freeSpace::: " + freeSpace);
    }

    private Texture2D MakeTex(int width, int height, Color col) {

        Color[] pix = new Color[width * height];
        for (int i = 0; i < pix.Length; i++)
            pix[i] = col;

        Texture2D result = new Texture2D(width, height);
        result.SetPixels(pix);
        result.Apply();
        return result;
    }

	//*
	// * This method sets the menu initially at background before touch input is recieved
	//*/
	void Start () {
		// This puts the parent second among its siblings, so it starts behind later UI. MoveToTop
		// later makes it the last sibling.
		gameObject.transform.parent.transform.SetSiblingIndex(1);
	}

	private string freeSpace = string.Empty;
    void OnGUI()
    {
        if (isDebugButtonVisible)
        {
            // The button size scales from a 512 by 384 reference screen with integer division, so
            // a 1024 by 768 screen gets a 200 by 44 pixel button.
            if (GUILayout.Button("Debug", style, GUILayout.Width(100 * Screen.width / 512), GUILayout.Height((int)(22.0 * Screen.height / 384.0))))
            {
				ToggleMenu();
            }
        }
        else {
            // With the debug button hidden, the same-sized button is drawn with the fully
            // transparent style, so tapping that corner still toggles the menu.
            if (GUILayout.Button(string.Empty, style1, GUILayout.Width(100 * Screen.width / 512), GUILayout.Height((int)(22.0 * Screen.height / 384.0)))) {
                ToggleMenu();
            }
        }

		if(ToggleProfilingStats) {
			GUI.Label(new Rect(0, 50, 160, 40), "Mono Heap Size:\n" + GetMonoHeapSize());
			GUI.Label(new Rect(0, 100, 160, 40), "Mono Used Size:\n" + GetMonoUsedSize());
			GUI.Label(new Rect(0, 150, 160, 40), "Total Allocated Memory:\n" + GetTotalAllocatedMemory());
			GUI.Label(new Rect(0, 200, 160, 40), "Total Reserved Memory:\n" + GetTotalReservedMemory());
			// This comes from the last frame's duration only, so it jumps from frame to frame and
			// is infinite if deltaTime is zero.
			GUI.Label(new Rect(0, 250, 160, 40), "FPS:\n" + (1.0f / Time.deltaTime).ToString());
			GUI.Label(new Rect(0, 300, 160, 40), "Free Space:\n" + freeSpace);
		}

		if(ToggleCustomMessages) {
			GUI.Label(new Rect(0, 350, 3000, 40), "Custom log:\n" + CustomLog);
			GUI.Label(new Rect(0, 400, 3000, 40), "Custom exception:\n" + CustomException);
		}

		// These labels use the same y positions as the profiling labels, so the two overlap when
		// both toggles are on.
		if(ToggleSynergyAndMigration) {
			GUI.Label(new Rect(0, 50, 3000, 40), "Old Synergy ID:\n" + PersistentKeyStringValue._synergyId);
			GUI.Label(new Rect(0, 100, 3000, 40), "Old EADevice ID:\n" + PersistentKeyStringValue._eaDeviceId);
			GUI.Label(new Rect(0, 150, 3000, 40), "Nimble Synergy ID:\n" + GetSynergyID());
			GUI.Label(new Rect(0, 200, 3000, 40), "Nimble EADevice ID:\n" + GetEADeviceID());
		}
    }

	//*
	// * This method opens or closes the cheat menu when the debug button is tapped
	//*/
    private void ToggleMenu() {
        if(isCheatMenuOpen) {
            CloseCheatMenu();
        } else {
			// The menu is brought to the front before it is built so that it draws above the other
			// UI.
			MoveToTop();
            ShowMenu();
        }
		
	}

	//*
	// * This method populates the labels of all text type cheats on the current page
	//*/
	public void PopulateLabelsIfAny() {
		foreach(KeyValuePair<string, CheatTupleData> thisCheat in cheats) {
			if(thisCheat.Value.Widget == CheatWidget.TEXT) {
				// The indexer throws KeyNotFoundException if a TEXT cheat on this page has no
				// registered label.
				TextToLabelMap[thisCheat.Key].text = GetValueForCheat(thisCheat.Key);
			}
		}
	}

	// *
	// * This method updates the label of the cheat with the given key
	// */
    public void updateSpecificLabel(string key)
    {
        this.TextToLabelMap[key].text = GetValueForCheat(key);
    }
    
	// *
	// * This method returns the value to be shown for the text cheat with the given name
	// */
	private string GetValueForCheat(string name) {
		// These keys must match cheat names exactly; any other name falls to the default message.
		switch(name) {
		case "TnT ID":
			return GetTnTID();
		case "Bundle ID":
			return GetBundleID();
		case "Client Version":
			return GetClientVersion();
		case "Environment":
			return GetServerEnvironment();
		case "Build Changelist":
			return GetBuildChangelist();
		case "DLC Index":
			return GetDlcIndex();
		case "Server API Version":
			return GetServerAPIVersion();
		case "Assets Version":
			return GetAssetsVersion();
		case "Facebook App Id":
			return GetFacebookAppId();
		case "Device Platform Region":
			return GetDevicePlatformRegion();
		case "GCM Sender Id":
			return GetGCMSenderId();
		case "DLC Suffix":
			return GetDLCSuffix();
		case "Google Games App Id":
			return GetGoogleGamesAppId();
		case "Google Games OAuth Id":
			return GetGoogleGameOAuthId();
		case "Airship Key":
			return GetAirshipKey();
		case "Airship Secret":
			return GetAirshipSecret();
		case "Airship ChannelID":
			return GetAirshipChannelID();
		case "PlayHaven Token":
			return GetPlayHavenToken();
		case "PlayHaven Secret":
			return GetPlayHavenSecret();
		case "Current Language":
			return GetCurrentLanguage();
		case "MAC Address":
			return GetMACAddress();
		case "IP Address":
			return GetIPAddress();
		case "EA Device Id":
			return GetEADeviceID();
		case "EA Hardware Id":
			return GetEAHardwareID();
		case "Sell Id":
			return GetSellID();
		case "Synergy Id":
			return GetSynergyID();
		case "Asset Fidelity":
			return GetAssetFidelity();
		case "VideoAdsRewards":
			return GetVideoRewardCredits();
		case "MSafe Fill Rate":
			return GetMSafeFillRate();
		case "Toasters Interval Time":
			return getToasterIntervalTime();
		case "Toaster View Time":
			return getToasterViewTime();
		default:
			return "Quite possibly, there is a typo in the key. Please seek a developer for assistance.";
		}
	}

	
	//*
	// * The method returns the stored toaster iteration interval time as string literal
	//*/
	private string getToasterIntervalTime() {
		// The stored value is divided by 1000, so 2500 is shown as "2.5".
		return (currrentMsafeToasterIntervalTime / 1000f).ToString();
	}
	
	//*
	// * The method returns the stored toaster iteration view time as string literal
	//*/
	private string getToasterViewTime() {
		return (currentMsafeToasterViewTime / 1000f).ToString();
	}

	//*
	// * The method returns the current m safe fill rate value as string with format percentage of double float literal
	//*/
	private string GetMSafeFillRate() {
		// A rate of 0.25 is shown as "25.00%".
		return (CurrentMSafeFillRateValue * 100.0f).ToString("F") + "%";
	}

	//*
	// * The method returns the current video ad rewards credit  value as string
	//*/
	private string GetVideoRewardCredits() {
		return SuperSonicAdListener.getUserCredits().ToString();
	}
	
	//*
	// * The method returns the current Unity 3D engine MonoHeap size value as string
	//*/
	private string GetMonoHeapSize() {
		// Bytes are converted to megabytes; 52,428,800 bytes shows as "50 MB".
		return (UnityEngine.Profiler.GetMonoHeapSize() / (1024.0f * 1024.0f)).ToString() + " MB";
	}
	
	//*
	// * The method returns the current Unity 3D engine Mono used size value as string
	//*/
	private string GetMonoUsedSize() {
		return (UnityEngine.Profiler.GetMonoUsedSize() / (1024.0f * 1024.0f)).ToString() + " MB";
	}
	
	//*
	// * The method returns the current Unity 3D engine total allocated memory value as string
	//*/
	private string GetTotalAllocatedMemory() {
		return (UnityEngine.Profiler.GetTotalAllocatedMemory() / (1024.0f * 1024.0f)).ToString() + " MB";
	}
	
	//*
	// * The method returns the current Unity 3D engine total reserved memory value as string
	//*/
	private string GetTotalReservedMemory() {
		return (UnityEngine.Profiler.GetTotalReservedMemory() / (1024.0f * 1024.0f)).ToString() + " MB";
	}

	//*
	// * The method returns the TnT ID as string
	//*/
	private string GetTnTID() {
		return TnTID;
	}
	
	//*
	// * The method returns the current asset fidelity value as string
	//*/
	private string GetAssetFidelity() {
		return AssetManager.currentDeviceCategory.name.ToUpperInvariant();
	}
	
	//*
	// * The method returns the current deivce bundle ID as string
	//*/
	private string GetBundleID() {
		return NimbleBridge_ApplicationEnvironment.GetComponent().GetApplicationBundleId();
	}

    private string GetClientVersion()
    {
        return GameSettings.ClientVersion;
    }

    private string GetServerEnvironment()
    {
        return ServerEnvironment.currentEnvironment.name;
    }
	
	//*
	// * The method returns the current client build changelist as string
	//*/
	private string GetBuildChangelist() {
		return BuildChangelist;
	}
	
	//*
	// * The method returns the current client api version as string
	//*/
	private string GetServerAPIVersion() {
		return ServerApiVersion;
	}
	
	//*
	// * The method returns the current client assets version as string
	//*/
	private string GetAssetsVersion() {
		return AssetsVersion;
	}

	//*
	// * The method returns the current client dlc assets version as string
	//*/
	private string GetDlcIndex()
	{
		return BootstrapComponent.dlcVersion.ToString();
	}

	//*
	// * The method returns the facebook application ID as string
	//*/
	private string GetFacebookAppId() {
		return FacebookAppId;
	}
	
	//*
	// * The method returns the current platform device platform region as string
	//*/
	private string GetDevicePlatformRegion() {
		return DevicePlatformRegion;
	}
	
	//*
	// * The method returns the device GCM sender Id as string
	//*/
	private string GetGCMSenderId() {
		return GCMSenderId;
	}

	//*
	// * The method returns the device DLC suffix as string
	//*/
	private string GetDLCSuffix() {
		return DlcSuffix;
	}
	
	//*
	// * The method returns the current build's googlr game app ID as string
	//*/
	private string GetGoogleGamesAppId() {
		return GoogleGamesAppId;
	}
	
	//*
	// * The method returns the current build's googlr game oauth ID as string
	//*/
	private string GetGoogleGameOAuthId() {
		return GoogleGamesOAuthId;
	}
	
	//*
	// * The method returns the current build's airship app key as string
	//*/
	private string GetAirshipKey() {
		return AirshipKey;
	}
	
	//*
	// * The method returns the current build's airshipt app secret as string
	//*/
	private string GetAirshipSecret() {
		return AirshipSecret;
	}
	
	//*
	// * The method returns the current build's airship channel ID string
	//*/
	private string GetAirshipChannelID() {
		return AirshipChannelID;
	}
	
	//*
	// * The method returns the current build's playhaven token value as string
	//*/
	private string GetPlayHavenToken() {
		return PlayHavenToken;
	}
	
	//*
	// * The method returns the current build's playhaven secret value as string
	//*/
	private string GetPlayHavenSecret() {
		return PlayHavenSecret;
	}

	//*
	// * The method returns the current devide current localized language as string
	//*/
	private string GetCurrentLanguage() {
		string locale = "en-US"; 
		locale =  LocaleProvider.GetSystemLocale().getString();

		return locale;
	}
	
	//*
	// * The method returns the current deivce's mac address value as string
	//*/
	private string GetMACAddress() {
		return NimbleBridge_ApplicationEnvironment.GetComponent().GetMACAddress();
	}
	
	//*
	// * The method returns the current devide IP value as string
	//*/
	private string GetIPAddress() {
		return NimbleBridge_ApplicationEnvironment.GetComponent().GetIPAddress();
	}
	
	//*
	// * The method returns currrent device EA device ID value as string
	//*/
	private string GetEADeviceID() {
		return NimbleBridge_SynergyEnvironment.GetComponent().GetEADeviceId();
	}
	
	//*
	// * The method returns currrent device EA hardware device ID value as string
	//*/
	private string GetEAHardwareID() {
		return NimbleBridge_SynergyEnvironment.GetComponent().GetEAHardwareId();
	}
	
	//*
	// * The method returns currrent device EA sell device ID value as string
	//*/
	private string GetSellID() {
		return NimbleBridge_SynergyEnvironment.GetComponent().GetSellId();
	}
	
	//*
	// * The method returns currrent device EA synergy ID value as string
	//*/
	private string GetSynergyID() {
		return NimbleBridge_SynergyIdManager.GetComponent().GetSynergyId();
	}
	
	//*
	// * The method returns the current deivce old synergy ID value as string in case of upgrading from legacy client
	//*/
	private string GetOldSynergyID() {
		// "Not Set!" is returned when any link in this chain is null.
		if(synergyIdentity != null && 
		   synergyIdentity._synergyUserIdStore != null &&
		   synergyIdentity._synergyUserIdStore._valueFromFile != null) {
			return synergyIdentity._synergyUserIdStore._valueFromFile;
		}

		return "Not Set!";
	}

	//*
	// * The method returns currrent device old EA device ID value as string in case of upgrading from legacy client
	//*/
	private string GetOldEADeviceID() {
		if(synergyIdentity != null && 
		   synergyIdentity._eaDeviceIdStore != null &&
		   synergyIdentity._eaDeviceIdStore._valueFromFile != null) {
			return synergyIdentity._eaDeviceIdStore._valueFromFile;
		}

		return "Not Set!";
	}

	//*
	// * The method stores the transition start time at index 0 of the list of the given transition.
	//*/
	public static Dictionary<string, List<long>> transitionTime = new Dictionary<string, List<long>>();
    /// <summary>
    /// Without shouldOverride, a key that already exists keeps its first start time. With it, the
    /// entry is replaced by a one-item list, which also discards any end time.
    /// </summary>
    public static void addStartTransitionTime(string key, bool shouldOverride = false) {
        List<long> values = new List<long>();
        // DateTime.Ticks are 100-nanosecond units of local time.
        values.Add(DateTime.Now.Ticks);

        if (!transitionTime.ContainsKey(key))
        {
            transitionTime.Add(key, values);
        }
        else if (shouldOverride)
        {
            transitionTime[key] = values;
        }
    }

	//*
	// * The method stores the transition end time at index 1 of the list of the given transition.
	//*/
    public static void addEndTransitionTime(string key) {
        if (transitionTime.ContainsKey(key)) {
            List<long> values = transitionTime[key];
            
			// An end time is stored only once, and only after a start time; later calls are
			// ignored until the start is overridden.
			if(values.Count == 1) {
                values.Add(DateTime.Now.Ticks);
                transitionTime[key] = values;
            }
        }
    }
    
    public void ShowTransitionMenu() {
        this.cheatData.AddTransitionTimeMenu();
        this.PopulateCurrentCheatPageDictionary();
        this.cheatUI.CreateUI();
        this.isCheatMenuOpen = true;
        // This runs after CreateUI so that any labels created for this page can be found in
        // TextToLabelMap.
        PopulateTransitionTime();
    }

	//*
	// * This method shows the measured transition times in their labels and writes them to a text file
	//*/
    public void PopulateTransitionTime() {
        string report = string.Empty;

        foreach (KeyValuePair<string, List<long>> entry in transitionTime) {
            long elapsedTicks = 0;
            List<long> values = transitionTime[entry.Key];

            // Entries with no end time are reported as zero.
            if (values.Count == 2) {
                elapsedTicks = values[1] - values[0];
            }

            // For example, 15,000,000 ticks is 1.5 seconds and prints as "00:00:01.5000000".
            TimeSpan elapsed = new TimeSpan(elapsedTicks);
            report = report + entry.Key + " " + elapsed + "\n";

            if (TextToLabelMap.ContainsKey(entry.Key)) {
                TextToLabelMap[entry.Key].text = elapsed.ToString();
            }
        }

        string filePath;
        // On Android, dataPath points inside the installed package, so the file goes under
        // persistentDataPath there.
        if (Application.platform == RuntimePlatform.Android) {
            filePath = Application.persistentDataPath + "/TransitonTime.txt";
        } else {
            filePath = Application.dataPath + "/TransitonTime.txt";
        }

        if (TextToLabelMap.ContainsKey("FilePath")) {
            TextToLabelMap["FilePath"].text = filePath;
        }

        // The file is overwritten on every call and holds only the entries now in the static
        // dictionary.
        File.WriteAllText(filePath, report);
    }

	//*
	// * This method invokes the menu for booster pack types and pupulates the GamePortal commemnds/gaffs
	// * in memory for later use of UI creation
	//*/
    public void ShowBoosterMenu() {
        this.cheatData.AddBoosterPacksData();
        this.PopulateCurrentCheatPageDictionary();
        this.cheatUI.CreateUI();
        this.isCheatMenuOpen = true;
    }

	//*
	// * This method invokes the menu for reward cosumption types and pupulates the GamePortal commemnds/gaffs
	// * in memory for later use of UI creation
	//*/
    public void ShowRewardsMenu() {
		
		
		this.cheatData.AddRewardSelectionData();
        this.PopulateCurrentCheatPageDictionary();
        this.cheatUI.CreateUI();
        this.isCheatMenuOpen = true;
    }

	//*
	// * This method invokes the menu for upsight module types and pupulates the GamePortal commemnds/gaffs
	// * in memory for later use of UI creation
	//*/
	public void ShowUpsightMenu() {
		this.cheatData.AddUpsightModuleData();
		this.PopulateCurrentCheatPageDictionary();
		this.cheatUI.CreateUI();
		this.isCheatMenuOpen = true;
	}

	//*
	// * This method invokes the menu for jackpot wheel types along with its respective tiers and 
	// * pupulates the GamePortal commemnds/gaffs in memory for later use of UI creation
	//*/
	public void ShowJackpotMenu() {
		// No page data is added here, so this shows whatever page currentPage already names.
		this.PopulateCurrentCheatPageDictionary();
		this.cheatUI.CreateUI();
		this.isCheatMenuOpen = true;
	}

	//*
	// * This method invokes the menu for pickers type and pupulates the GamePortal commemnds/gaffs
	// * in memory for later use of UI creation
	//*/
	public void ShowPickersMenu() {
		this.PopulateCurrentCheatPageDictionary();
		this.cheatUI.CreateUI();
		this.isCheatMenuOpen = true;
	}

	//*
	// * This method invokes the menu for msafe behaviour object panel widgets population  and pupulates the GamePortal commemnds/gaffs
	// * in memory for later use of UI creation
	//*/
	public void ShowMSafeMenu() {
		this.PopulateCurrentCheatPageDictionary();
		this.cheatUI.CreateUI();
		this.isCheatMenuOpen = true;
		// Labels are filled after the UI is created so that this page's text cheats have labels to
		// write to.
		PopulateLabelsIfAny();
	}

	
	//*
	// * This method adds the gaffs data and populates the gaffs page for later use of UI creation
	//*/
	public void ShowGaffsMenu() {
		this.cheatData.AddGaffsData();
		this.PopulateCurrentCheatPageDictionary();
		this.cheatUI.CreateUI();
		this.isCheatMenuOpen = true;
	}

    
	//*
	// * This method populates the current page, creates its UI and fills its labels
	//*/
    public void ShowMenu() {
        this.PopulateCurrentCheatPageDictionary();
        this.cheatUI.CreateUI();
        this.isCheatMenuOpen = true;
		PopulateLabelsIfAny();
	}

	//*
	// * This method ensures closing of currently visible cheat menu
	//*/
    public void CloseCheatMenu() {
		cheatUI.HideMenu();
        isCheatMenuOpen = false;
    }
    
	//*
	// * This method collects the cheats of the current page and hands them to the UI
	//*/
    private void PopulateCurrentCheatPageDictionary() {
        // A fresh dictionary is built each time, so the previous page's entries never carry over.
        this.cheats = new Dictionary<string, CheatTupleData>();
        this.cheatList = this.cheatData.GetCheatDataList();

        foreach(CheatTupleData data in cheatList) {
            string cheatType = data.CheatType;
			
            // A CheatType is the page name, one separator character, the cheat name and an
            // optional position suffix; for example "MainMenu_Foo_TopOfPage" becomes the key
            // "Foo".
            if(cheatType.StartsWith(currentPage)) {
                cheatType = cheatType.Remove(cheatType.IndexOf(currentPage), currentPage.Length + 1);

                if(cheatType.EndsWith(TOP_OF_PAGE)) {
                    cheatType = cheatType.Remove(cheatType.IndexOf(TOP_OF_PAGE), TOP_OF_PAGE.Length);
                } else if(cheatType.EndsWith(BOTTOM_OF_PAGE)) {
                    // Bottom-of-page entries keep a trailing space, so "Foo" at the top and "Foo "
                    // at the bottom are different keys.
                    cheatType = cheatType.Remove(cheatType.IndexOf(BOTTOM_OF_PAGE), BOTTOM_OF_PAGE.Length) + " ";
                }
				
                // Dictionary.Add throws if two cheats on the same page end up with the same key.
                this.cheats.Add(cheatType, data);
            }
        }
        cheatUI.SetCheatData(this.cheats);
		// The button map is emptied on every page change, so anything that fills it must run after
		// this call.
		this.CallbackToButtonMap.Clear();
    }
}
