/*
 * Reads the font indirection XML from Resources into per-language maps of FontProperty, then loads
 * the fonts asset pack and initializes every entry from it. loadFontDirectory drives the parsing.
 * Once the pack is ready, onSuccess loads each named font; if loading fails, onFail gives each
 * entry the default font instead. Each constructor makes the new instance the one returned by
 * current, and getIndirectionDictionary reads its map for the language TextLocalizer reports.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using Slingshot.Assets;
using Slingshot.Core;
using UnityEngine.UI;
using Lanmefen.Logging;

namespace Slingshot.Display
{
	/// <summary>
	///  Setups a the fonts map based in a xml that maps specific indirection file names with real font name.
	///  This class uses the singletone pattern to access persited data between objects.
	/// </summary>
	public class FontsManager
	{
		//---------: Fonts indirections members

		private IAssetPack _fontFiles;
		/// <summary>
		/// Maps language code to indirection id to font settings. Entries are created while
		/// parsing, and their Font objects are assigned only after the pack loads.
		/// </summary>
		private Dictionary<string,Dictionary<string, FontProperty>> _langFontMap;
		private static FontsManager _currentInstance;
		/// <summary>
		/// When this is null, parsing still fills the map but no pack is loaded, so no Font is ever
		/// assigned.
		/// </summary>
		private AssetManager _assetManager;

		public FontsManager()
		{
			_langFontMap = new Dictionary<string,Dictionary<string, FontProperty>>();
			_currentInstance = this;	
			_assetManager = null;
		}

		public  FontsManager( AssetManager assetManager )
		{
			_langFontMap = new Dictionary<string,Dictionary<string, FontProperty>>();
			_currentInstance = this;	
			_assetManager = assetManager;
		}

		/// <summary>
		/// Loads the font directory.
		/// </summary>
		public  void loadFontDirectory()
		{
			TextAsset textAsset = (TextAsset)Resources.Load("fonts/fontIndirections");
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml( textAsset.text );
			
			if(xmlDoc != null)	{
				registerFontIndirectionsData(xmlDoc);
			}

		}

		private void registerFontIndirectionsData(XmlDocument xmlRoot)
		{
			XmlNodeList languageLocals = xmlRoot.SelectNodes("fontMaps/fontMap");
			foreach (XmlNode languageLocal in languageLocals)
			{
				// The lang, id and fontName attributes are read without null checks; all the other
				// attributes are optional.
				string langCode = languageLocal.Attributes["lang"].Value;
				Dictionary< string, FontProperty> indirections = getIndirectionMappingForLang(langCode);
				XmlNodeList stringNodes = languageLocal.SelectNodes("indirection");

				foreach (XmlNode stringNode in stringNodes)
				{
					string key = stringNode.Attributes["id"].Value;
					string fontName = stringNode.Attributes["fontName"].Value;

					// Defaults when an attribute is missing: size 0, shadow and outline 0, type
					// custom. A value that fails to parse becomes 0 through TryParse.
					int fontSize = 0;
					if(stringNode.Attributes["fontSize"] !=null){
						int.TryParse(stringNode.Attributes["fontSize"].Value, out fontSize);
					}

					float yOffset = 1.0f;
					if(stringNode.Attributes["yOffset"] != null){
						float.TryParse(stringNode.Attributes["yOffset"].Value, out yOffset);
						// Stored inverted: an attribute of 0.2 gives 0.8, an unparsable one gives
						// 1, and an absent one leaves 1.0.
						yOffset = 1 - yOffset;
					}

					float shadowX = 0.0f;
					if(stringNode.Attributes["shadowX"] != null){
						float.TryParse(stringNode.Attributes["shadowX"].Value, out shadowX);
					}

					float shadowY = 0.0f;
					if(stringNode.Attributes["shadowY"] != null){
						float.TryParse(stringNode.Attributes["shadowY"].Value, out shadowY);
					}

					float outlineX = 0.0f;
					if(stringNode.Attributes["outlineX"] != null){
						float.TryParse(stringNode.Attributes["outlineX"].Value, out outlineX);
					}

					float outlineY = 0.0f;
					if(stringNode.Attributes["outlineY"] != null){
						float.TryParse(stringNode.Attributes["outlineY"].Value, out outlineY);
					}

					string fontType = "custom";
					if( stringNode.Attributes["fontType"] != null ){
						fontType = stringNode.Attributes["fontType"].Value;
					}

					// A repeated id within a language updates the existing entry, so the last one
					// in the file wins.
					if( indirections == null || indirections.ContainsKey(key) == false ){
						indirections.Add(key, new FontProperty());
					}

					indirections[key].fontSize = fontSize;
					indirections[key].yOffset = yOffset;
					indirections[key].fontName = fontName;
					indirections[key].shadowX = shadowX;
					indirections[key].shadowY = shadowY;
					indirections[key].outlineX = outlineX;
					indirections[key].outlineY = outlineY;
					indirections[key].fontType = fontType;

				}

			}

			if( _assetManager != null ){
				IAssetPack pack = _assetManager.getAssetPack("fonts");

				// Listeners are added before the loaded check, so a pack that finishes after being
				// enqueued still reaches onSuccess or onFail.
				pack.getLoadingSuccessSignal().AddOnce(onSuccess);
				pack.getLoadingFailureSignal().AddOnce(onFail);
			
				if( pack.isLoaded() ){
					// An already loaded pack is handled immediately.
					onSuccess(pack);
				}else{
					_assetManager.enqueuePack(pack);
				}
			}
			
		}

		public void onSuccess( IAssetPack pack )
		{
			// Removing the listener also covers the direct call above, where the AddOnce
			// registration would otherwise stay attached.
			pack.getLoadingSuccessSignal().RemoveListener(onSuccess);

			foreach( var language in _langFontMap )
			{
				foreach( var fontProperty in language.Value ) 
				{
					fontProperty.Value.InitiliazeFont(pack);
				}
			}
		}

		public void onFail( IAssetPack pack )
		{
			// On failure, each entry gets the default font instead of its named one.
			pack.getLoadingFailureSignal().RemoveListener(onFail);

			foreach( var language in _langFontMap )
			{
				foreach( var fontProperty in language.Value ) 
				{
					fontProperty.Value.InitiliazeDefaultFont(pack);
				}
			}
		}
		
		private Dictionary<string, FontProperty> getIndirectionMappingForLang( string langCode  )
		{
			if( !_langFontMap.ContainsKey(langCode) ){
				_langFontMap[langCode] = new Dictionary<string, FontProperty>();
			}
			
			return _langFontMap[langCode];
		}

		// ====================================================================================================================
		// Public methods and properties
		// ====================================================================================================================
		
		//static
		public static FontsManager current
		{
			get{
				// Returns the most recently constructed instance.
				return _currentInstance;
			}
		}
		
		public Dictionary<string, Dictionary<string, FontProperty>> langFontMap
		{
			get{
				return _langFontMap;
			}
		}
				
		/// <summary>
		///  Returns the font properties for the given id in the current language, falling back to the "default" entry of that language.
		/// </summary>
		public FontProperty getIndirectionDictionary(string id)
		{
			Dictionary<string, FontProperty> indirections = null;
			string currentLocalizedKey = Slingshot.Core.TextLocalizer.current.getCurrentLanguage();


			_langFontMap.TryGetValue(currentLocalizedKey, out indirections);
			
			if( indirections != null ){
				FontProperty value = null;
				indirections.TryGetValue(id, out value);

				if( value == null ){
					// The fallback needs a "default" id in the same language; the dictionary
					// indexer throws if it is missing.
					value = FontsManager.current.langFontMap[currentLocalizedKey]["default"];
				}

				return value;
			}

			Logger.LogError(LogGroups.Display, "Language: "+ currentLocalizedKey +" was not found in fontIndirections.xml.");
			
			return null;

		}


	}
}
