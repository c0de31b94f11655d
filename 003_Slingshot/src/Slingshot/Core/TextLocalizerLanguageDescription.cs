/*
 * Holds one selectable language read from XML attributes: its display name, its language code and
 * the country codes it applies to. containsCountryCode is false whenever no country codes were
 * read.
 */
namespace Slingshot.Core
{
    using System.Xml;
    using System.Collections.Generic;

    public class TextLocalizerLanguageDescription
    {
        private string _name;
        private string _languageCode;
        private List<string> _countryCodes;

        public TextLocalizerLanguageDescription()
        {

        }

        public void initFromXML(XmlNode xml)
        {
            // Missing name or languageCode attributes become empty strings.
            _name = XMLParseUtils.parseStringAttribute(xml, "name", string.Empty);
            _languageCode = XMLParseUtils.parseStringAttribute(xml, "languageCode", string.Empty);
            _countryCodes = XMLParseUtils.parseCommaSeparatedAttribute(xml, "countryCodes");
        }

        public string name
        {
            get { return _name; }
        }

        public string languageCode
        {
            get { return _languageCode; }
        }

        public List<string> countryCodes
        {
            get { return _countryCodes; }
        }

        public bool containsCountryCode(string countryCode)
        {
            // Matching uses string equality, so it is case-sensitive: "us" does not match "US".
            return hasCountryCodes() && _countryCodes.IndexOf(countryCode) >= 0;
        }

        public bool hasCountryCodes()
        {
            return _countryCodes != null && _countryCodes.Count > 0;
        }
    }
}
