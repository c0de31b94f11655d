/*
 * Pairs a language code with a country code, both read-only after construction.
 */
namespace Slingshot.Game
{
    using Slingshot.Core;

    public class Locale
    {
        private string _languageCode;
        private string _countryCode;

        public Locale(string language, string region)
        {
            _languageCode = language;
            _countryCode = region;
        }

        public string languageCode
        {
            get
            { 
                return _languageCode;
            }
        }

        public string countryCode
        {
            get
            {
                return _countryCode;
            }
        }

        public string getString()
        {
            // Adds a hyphen only when a country is set: ("en", "GB") gives "en-GB", while ("en",
            // null) or ("en", "") gives "en".
            return _languageCode + (string.IsNullOrEmpty(_countryCode) ? string.Empty : "-" + _countryCode);
        }

    }
}
