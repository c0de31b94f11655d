/*
 * Holds project settings stored as a Unity asset that is loaded from Resources through the lazily
 * loaded Instance singleton; through its base class it is also a string-to-string dictionary. Most
 * string getters log an error when their serialized field is empty, but they still return the
 * value. The DLC URL is worked out again on every read. A build-info URL replaces the serialized
 * value, and in debug builds a build-settings override replaces that, before the result is
 * normalized. The params collector is stored as a dotted name, turned into a MethodInfo by
 * reflection and cached after the first successful lookup.
 */
using System;
using System.Reflection;
using Lanmefen;
using Lanmefen.Logging;
using Lanmefen.Util;
using UnityEngine;
using Logger = Lanmefen.Logging.Logger;

public class GameSettings : SerializableDictionary<string, string>
{
	public string DlcUrl
	{
		get
		{
			// The check looks only at the serialized field, so the error is logged even when
			// GetDlcUrl later takes a URL from build info or from the debug override.
			if (string.IsNullOrEmpty(m_strDlcUrl))
			{
				Logger.LogError(LogGroups.DLC, "Please set the DLC Url in Resources/Settings/GameSettings asset");
			}

			return GetDlcUrl(m_strDlcUrl);
		}
		set { m_strDlcUrl = value; }
	}

	public string RuleSetPath
	{
		get
		{
			if (string.IsNullOrEmpty(m_strRuleSetPath))
			{
				Logger.LogError(LogGroups.Lanmefen, "Please set the Rule Set Path in Resources/Settings/GameSettings asset");
			}

			return m_strRuleSetPath;
		}
		set { m_strRuleSetPath = value; }
	}
	
	public string DlcReleasePath
	{
		get { return m_strDlcReleasePath; }
		set { m_strDlcReleasePath = value; }
	}

	public string AssetPackSignaturePublicKeyXml
	{
		get
		{
			if (string.IsNullOrEmpty(m_strAssetPackSignaturePublicKeyXml))
			{
				Logger.LogError(LogGroups.Lanmefen, "Please set the Asset Pack Signature Public Key Xml Path in Resources/Settings/GameSettings asset");
			}

			return m_strAssetPackSignaturePublicKeyXml;
		}
		set { m_strAssetPackSignaturePublicKeyXml = value; }
	}

	public string ParamsCollectorString
	{
		get
		{
			if (string.IsNullOrEmpty(m_strParamsCollector))
			{
				Logger.LogError(LogGroups.Lanmefen, "Please set the Params Collector Function in Resources/Settings/GameSettings asset");
			}

			return m_strParamsCollector;
		}
		set { m_strParamsCollector = value; }
	}

	public MethodInfo ParamsCollector
	{
		get
		{
			if (!string.IsNullOrEmpty(m_strParamsCollector))
			{
				if (m_paramsCollector == null)
				{
					// The text after the last dot is the method and the text before it is the
					// class; for example "Game.Stats.Collect" gives method "Collect" and class
					// "Game.Stats", which is trimmed below to "Stats". A string with no dot leaves
					// the cache null.
					int iIndex = m_strParamsCollector.LastIndexOf('.');
					if (iIndex != -1)
					{
						string strFuncName = m_strParamsCollector.Substring(iIndex + 1);
						string strClassName = m_strParamsCollector.Substring(0, iIndex);
						// remove namespace
						strClassName = strClassName.Substring(strClassName.LastIndexOf('.') + 1);
						// Loop through the assembly's types to find the function
						foreach(Type type in Assembly.GetExecutingAssembly().GetTypes())
						{
							// Types are matched by simple name, so the first type in the executing
							// assembly with that name and a public method of that name wins. A
							// miss leaves the cache null, and the search runs again on the next
							// read.
							if (type.Name.Equals(strClassName))
							{
								m_paramsCollector = type.GetMethod(strFuncName);
								if (m_paramsCollector != null)
								{
									break;
								}
							}
						}
					}
				}
			}

			return m_paramsCollector;
		}
	}

	// Client Version
	public static string ClientVersion
	{
		get
		{
			return BootstrapComponent.Instance.BuildSettings["ClientVersion"];
		}
	}
	
	public int MaxConcurrentAssetPackDownloads
	{
		get { return m_iMaxConcurrentAssetPackDownloads; }
		set { m_iMaxConcurrentAssetPackDownloads = value; }
	}
	
	public static GameSettings Instance
	{
		get
		{
			// The flag is set even when Resources.Load finds nothing, so from then on null is
			// returned without another load.
			if (!s_bInitialized)
			{
				Initialize();
			}

			return s_instance;
		}
	}

	private static void Initialize()
	{
		s_instance = Resources.Load(RESOURCES_ASSET_PATH, typeof(GameSettings)) as GameSettings;
		s_bInitialized = true;
	}

	private static string GetDlcUrl(string strDlcUrl)
	{
		if (!string.IsNullOrEmpty(BuildInfo.Instance.Data.DlcUrl))
		{
			strDlcUrl = BuildInfo.Instance.Data.DlcUrl;
		}

		string strOverrideDlcUrl;
		if (Debug.isDebugBuild && BootstrapComponent.Instance != null && 
		    Bootstrap.BuildSettings.TryGetValue("LocaDlcUrl", out strOverrideDlcUrl) &&
		    !string.IsNullOrEmpty(strOverrideDlcUrl))
		{
			strDlcUrl = strOverrideDlcUrl;
		}

		// Example: "C:\dlc" becomes "C:\dlc/" and then "C:/dlc/"; an empty or null URL is returned
		// as it is.
		if (!string.IsNullOrEmpty(strDlcUrl))
		{
			if (strDlcUrl[strDlcUrl.Length - 1] != '/')
			{
				strDlcUrl += '/';
			}

			if (strDlcUrl.Contains("\\"))
			{
				strDlcUrl = strDlcUrl.Replace("\\", "/");
			}
		}

		return strDlcUrl;
	}

	[SerializeField]
	private string m_strDlcUrl;
	[SerializeField]
	private string m_strDlcReleasePath = string.Empty;
	[SerializeField]
	private string m_strRuleSetPath = "RuleSet.xml";
	[SerializeField]
	private string m_strParamsCollector;
	[SerializeField]
	private int m_iMaxConcurrentAssetPackDownloads = 3;
	[SerializeField]
	private string m_strAssetPackSignaturePublicKeyXml;

	private const string ASSET_FOLDER = "Resources/Settings/";
	private const string ASSET_PATH = "Assets/Resources/Settings/GameSettings.asset";
	private const string RESOURCES_ASSET_PATH = "Settings/GameSettings";		
	private MethodInfo m_paramsCollector = null;

	private static GameSettings s_instance;
	private static bool s_bInitialized = false;
}
