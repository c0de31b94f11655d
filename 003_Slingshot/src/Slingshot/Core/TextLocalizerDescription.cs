/*
 * Reads the list of selectable languages from XML: a languages element with an optional fallback
 * name, plus one description per language element. getLanguageNameByCode maps a language code and
 * an optional country code to the first matching display name, or else to the fallback name.
 * initFromXML must run before any lookup, because it creates the description list.
 */
namespace Slingshot.Core
{
    using System.Xml;
    using System.Collections.Generic;

    public class TextLocalizerDescription
    {
        private List<TextLocalizerLanguageDescription> _languageDescriptions;
        private string _fallbackLanguageName;

        public TextLocalizerDescription()
        {

        }

        public void initFromXML(XmlDocument xml)
        {
            _languageDescriptions = new List<TextLocalizerLanguageDescription>();

            // Without a languages element the list stays empty, so every lookup returns the stored
            // fallback name.
            if (XMLParseUtils.hasElement(xml, "languages"))
            {
                XmlNode languages = XMLParseUtils.getElement(xml, "languages");
                _fallbackLanguageName = XMLParseUtils.parseStringAttribute(languages, "fallback", null);

                // Language elements are collected from the whole document, not only from inside
                // the languages element.
                XmlNodeList langCollection = XMLParseUtils.getElementsByTagName(xml, "language");
                int numLangs = langCollection.Count;
                TextLocalizerLanguageDescription languageDescription = new TextLocalizerLanguageDescription();

                for (int i = 0; i < numLangs; i++)
                {
                    languageDescription = new TextLocalizerLanguageDescription();
                    languageDescription.initFromXML(langCollection[i] as XmlNode);

                    _languageDescriptions.Add(languageDescription);
                }
            }
        }

        public bool hasFallbackLanguageName
        {
            get
            {
                return !string.IsNullOrEmpty(_fallbackLanguageName);
            }
        }

        public string fallbackLanguageName
        {
            get { return _fallbackLanguageName; }
        }

        public string getLanguageNameByCode(string languageCode, string countryCode)
        {
            TextLocalizerLanguageDescription languageDescription;

            for(int i = 0; i < _languageDescriptions.Count; i++)
            {
                languageDescription = _languageDescriptions[i];

                if (languageDescription.languageCode == languageCode)
                {
                    // An empty country code accepts the first entry with the language code;
                    // otherwise that entry must list the country. With an entry "en" listing US
                    // and GB, ("en", "GB") matches, while ("en", "CA") falls through to the
                    // fallback name.
                    if (string.IsNullOrEmpty(countryCode) || (!string.IsNullOrEmpty(countryCode) && languageDescription.containsCountryCode(countryCode)))
                    {
                        return languageDescription.name;
                    }
                }
            }

            // This can be null or empty when no fallback attribute was read;
            // hasFallbackLanguageName reports whether a usable one exists.
            return _fallbackLanguageName;
        }
    }
}
