/*
 * Loads localized text into a TextLocalizer in two stages. setLanguageByLocale runs first: it
 * reads the master description from Resources, picks the current and fallback language names from
 * the locale, and registers the bundled base strings. initFromLocalizationAssetPack then queues
 * the "localization" asset pack. When the pack loads, the XML for the current and fallback
 * languages is registered, LANGUAGE_CHANGED is dispatched and the pack is released. A failed load
 * is only logged.
 */
using System.Xml;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Assets;
using Lanmefen.Logging;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class LocalizationService
	{
		/// <summary>
		/// Resources path of the master description XML, which names the supported languages and
		/// the fallback; Resources.Load takes it without a file extension.
		/// </summary>
		private const string MASTER_FILE = "Config/localizer";
		
		/// <summary>
		/// Resources path of the bundled base strings, which are registered before any downloaded
		/// language data.
		/// </summary>
		private const string BASE_LOCALIZATION_FILE = "Config/localization_base";
		
		/// <summary>
		/// Set only while handleLangLoaded registers languages; registerLanguage logs an error and
		/// does nothing while it is null.
		/// </summary>
		private	IAssetPack	_localizationAssetPack;

		private TextLocalizerDescription _localizerDescription = null;
		private TextLocalizer _localizer;

		private Locale _locale;

		/// <summary>
		/// Language name that initLocalizerDescription picks from the locale codes; updateLocale
		/// registers it and announces it.
		/// </summary>
		private string _currentLanguageName;
		
		public LocalizationService(TextLocalizer localizer)
		{
			_localizer = localizer;
		}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		/// <summary>
		/// Builds the name of a language's XML asset inside the pack, e.g. "de" gives
		/// "localization-de".
		/// </summary>
		public string getLanguageResFileNameForLangId(string langId)
		{
			return "localization-" + langId;
		}
		
		public void setLanguageByLocale(Locale locale)
		{
			// Stored before the description is read, because initLocalizerDescription reads its
			// language and country codes.
			_locale = locale;
			
			// init the master file (which initializes the localizer description).
			// We can more easily see what languages we support and make changes there.
			TextAsset _masterAsset = (TextAsset)Resources.Load(MASTER_FILE);
			XmlDocument _masterXML = new XmlDocument();
			_masterXML.LoadXml(_masterAsset.text);
			initLocalizerDescription(_masterXML);
			
			// load our base first then once our language pack is loaded do a
			// complete swap of the tables.  That means that we need to have
			// a mechanism by which the languages will be over-written in case
			// we download a new or updated language.  Reloading the pack will
			// do the job in these cases.
			loadBaseLocalizationFile();
		}

		/// <summary>
		/// Registers the base strings straight from Resources, so text is there before the asset
		/// pack arrives.
		/// </summary>
		private void loadBaseLocalizationFile()
		{
			TextAsset _baseLocalizationAsset = (TextAsset)Resources.Load(BASE_LOCALIZATION_FILE);
			XmlDocument _baseLocalizationXML = new XmlDocument();
			_baseLocalizationXML.LoadXml(_baseLocalizationAsset.text);
			_localizer.registerTextLanguageData(_baseLocalizationXML);
		}

		/// <summary>
		/// Requests the downloadable language pack; the success and failure listeners are each
		/// added once, and each handler removes the other one, so neither stays attached after the
		/// load ends.
		/// </summary>
		public void initFromLocalizationAssetPack(AssetManager assetManager)
		{
			if (_localizationAssetPack == null)
			{
				IAssetPack _assetPack = assetManager.getAssetPack("localization");
				_assetPack.getLoadingSuccessSignal().AddOnce(handleLangLoaded);
				_assetPack.getLoadingFailureSignal().AddOnce(handleFailure);
				assetManager.enqueuePack(_assetPack);
			}
			else
			{
				updateLocale();
			}
		}

		/// <summary>
		/// Keeps the pack in the field only while updateLocale runs, because registerLanguage reads
		/// assets from there, then releases it.
		/// </summary>
		private void handleLangLoaded(IAssetPack assetPack)
		{
			assetPack.getLoadingFailureSignal().RemoveListener(handleFailure);
			_localizationAssetPack = assetPack;
			updateLocale();
			_localizationAssetPack.release();
			_localizationAssetPack = null;
		}

		/// <summary>
		/// Only logs the failure and detaches the success listener; no language data is registered
		/// from the pack.
		/// </summary>
		private void handleFailure(IAssetPack asset)
		{
			Logger.LogError(LogGroups.Localization, "Resource tied to the asset " + asset.getName () + " failed to load");
			asset.getLoadingSuccessSignal().RemoveListener(handleLangLoaded);
		}

		/// <summary>
		/// Registers and sets the fallback language if the description declares one, then maps the
		/// locale's language and country codes to the current language name.
		/// </summary>
		private void initLocalizerDescription(XmlDocument masterXML)
		{
			_localizerDescription = new TextLocalizerDescription();
			_localizerDescription.initFromXML(masterXML);

			if (_localizerDescription.hasFallbackLanguageName)
			{
				registerLanguage(_localizerDescription.fallbackLanguageName);
				_localizer.setFallbackLanguage(_localizerDescription.fallbackLanguageName);
			}

			_currentLanguageName = _localizerDescription.getLanguageNameByCode(_locale.languageCode, _locale.countryCode);
			
			_localizer.setCurrentLanguage(_currentLanguageName);
		}
		
		/// <summary>
		/// Registers the current language, then the fallback only when it differs, so the same XML
		/// is not registered twice, and then announces the current language name.
		/// </summary>
		private void updateLocale()
		{
			registerLanguage(_currentLanguageName);

			if (_localizerDescription.hasFallbackLanguageName && 
				(_localizerDescription.fallbackLanguageName != _currentLanguageName))
			{
				registerLanguage(_localizerDescription.fallbackLanguageName);
			}
			
			dispatcher.Dispatch(LocalizationEvent.LANGUAGE_CHANGED, new LocalizationEvent(LocalizationEvent.LANGUAGE_CHANGED, _currentLanguageName));
		}
		
		/// <summary>
		/// Each missing piece (pack, asset or XML) is logged and the language is skipped without
		/// registering anything.
		/// </summary>
		private void registerLanguage(string languageName)
		{
			if (_localizationAssetPack == null)
			{
				Logger.LogError(LogGroups.Localization, "LocalizationAssetPack not yet loaded.");
				return;
			}

			IXMLAsset _xmlAsset = _localizationAssetPack.getAsset(getLanguageResFileNameForLangId(languageName)) as IXMLAsset;
			if (_xmlAsset == null)
			{
				Logger.LogError(LogGroups.Localization, "Could not get XML asset: " + languageName);
				return;
			}

			XmlNode _xmlNode = _xmlAsset.getXml();
			if (_xmlNode == null)
			{
				Logger.LogError(LogGroups.Localization, "Could not get Localization XML from asset: " + _xmlAsset.getName());
				return;
			}

			// The as-cast gives null if the node is not a whole XmlDocument.
			_localizer.registerTextLanguageData(_xmlNode as XmlDocument);
		}
	}
}
