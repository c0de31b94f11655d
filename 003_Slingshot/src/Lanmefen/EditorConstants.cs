namespace Lanmefen {
public class EditorConstants {
  /// <summary>
  /// These strings are keys for stored editor settings. Renaming one leaves values saved under the
  /// old key unread.
  /// </summary>
  public const string DLC_SERVER_URL_KEY = "DLCServerURL";
  public const string DLC_LOCAL_SERVER_FOLDER_KEY = "DLCLocalServerFolderPath";
  public const string DLC_LOCAL_SERVER_PORT_KEY = "DLCLocalServerPort";
  public const string DLC_LOCAL_SERVER_USED_KEY = "DLCLocalServerUsed";
  public const string DLC_LOCAL_SERVER_STARTED_KEY = "DLCLocalServerStarted";

  public const string DLC_VERSION_KEY = "DlcVersion";

  public const string GENESIS_FOLDER = "Assets/Genesis/";
  /// <summary>
  /// Expands to "Assets/Genesis/Settings.asset".
  /// </summary>
  public const string GENESIS_SETTINGS_ASSET_FILE = GENESIS_FOLDER + "Settings.asset";

  public const string NGUI_ATLAS_MAKER_FOLDER = "Assets/NGUIAtlas/";
  public const string NGUI_ATLAS_MAKER_DEFINITIONS_FOLDER = NGUI_ATLAS_MAKER_FOLDER + "Definitions.";
  public const string NGUI_ATLAS_MAKER_ATLASES_FOLDER = NGUI_ATLAS_MAKER_FOLDER + "Atlases.";
  /// <summary>
  /// Unlike the folders above, this path does not start under Assets.
  /// </summary>
  public const string ASSET_PACK_BUILDER_FOLDER = "AssetPacks/";

  public const string APOCALYPSE_WORKSPACE_FOLDER = "APOC_WORKSPACE_FOLDER";

  public const string USE_LOCAL_DLC_KEY = "USE_LOCAL_DLC";

  /// Set to True if the local system wants to use the assets in the Resources folder rather than load them onto the device
  public const string USE_LOCAL_ASSETS_KEY = "AssetManager/UseLocalAssets";

  // this allows for checking if a build is in progress within the holders of the main data source.
  // This is used to know what to do when using static ProtoData lib holders
  public static bool BUILD_ACTIVE = false;


}


}
