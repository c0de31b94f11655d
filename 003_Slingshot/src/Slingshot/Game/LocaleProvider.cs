using System;
using System.Collections.Generic;
using UnityEngine;


namespace Slingshot.Game
{
	// LocaleProvider - reads java.util.Locale from the device and maps it to a supported Locale
	public class LocaleProvider
	{
		// nested map class to organize list of Languages to their Regions
		private class LocaleMap
		{
			private Dictionary<string, BetterList<string>> _map;
			private string tempLanguageKey;

			public LocaleMap()
			{
				_map = new Dictionary<string, BetterList<string>>();
			}

			// List of our supported Languages
			public LocaleMap AddLanguage(string language)
			{
				tempLanguageKey = language;
				_map.Add(language, new BetterList<string>());
				return this;
			}

			public LocaleMap AddCountry(string region)
			{
				_map[tempLanguageKey].Add(region);
				return this;
			}

			public bool HasLanguage(string language)
			{
				return _map.ContainsKey(language);
			}

			public BetterList<string> GetCountries(string language)
			{
				return (_map.ContainsKey(language)) ? _map[language] : null;
			}
		}

		// This is important since we need to get the expected name from what we got from the
		// device, which doesn't always match (ie zh-TW vs zh-Hant >> zh-TW should be zh-Hant)
		private static LocaleMap _localeMap;

		private static string DEFAULT_LANGUAGE= "en";
		private static string DEFAULT_COUNTRY = "US";

		// Hardwire our available locale data here
		// this is the list of supported languages and the countries that speak the same language
		private static void initLocaleProvider()
		{
			if (_localeMap == null)
			{
				_localeMap = new LocaleMap();
				_localeMap.AddLanguage("zh-Hant");

				_localeMap.AddLanguage("nl");

				_localeMap.AddLanguage("en")
					.AddCountry("GB");

				_localeMap.AddLanguage("fr");

				_localeMap.AddLanguage("de");

				_localeMap.AddLanguage("it");

				_localeMap.AddLanguage("ja");

				_localeMap.AddLanguage("pt");

				_localeMap.AddLanguage("ru");

				_localeMap.AddLanguage("es")
					.AddCountry("ES");
			}
		}

		private static Locale GetLocaleFromMapping(string systemLocale)
		{
			// initialize the Locale table
			initLocaleProvider();

			string _language = DEFAULT_LANGUAGE;
			string _country = DEFAULT_COUNTRY;
			// convert java.util.Locale to language & country
			string[] _parsedLocale = null;
			if (systemLocale.IndexOf('_') >= 0)
			{
				_parsedLocale = systemLocale.Split('_');
				_language = _parsedLocale[0];
				_country = _parsedLocale[1];
			}
			else if (systemLocale.IndexOf('-') >= 0)
			{
				_parsedLocale = systemLocale.Split('-');
				_language = _parsedLocale[0];
				_country = _parsedLocale[1];
			}

			if (_language == "zh")
			{
				// handle the special case
				_language = "zh-Hant";
				if (_parsedLocale.Length > 2)
				{
					_country = _parsedLocale[2]; // this will be the chinese extension if applicable
				}
			}

			if (_localeMap.HasLanguage(_language))
			{
				if (_localeMap.GetCountries(_language).Contains(_country))
				{
					return new Locale(_language, _country);
				}
				else
				{
					return new Locale(_language, string.Empty);
				}
			}
			else
			{
				return DefaultLocale();
			}
		}

		public static Locale DefaultLocale()
		{
			return new Locale(DEFAULT_LANGUAGE, DEFAULT_COUNTRY);
		}

		public static Locale GetSystemLocale()
		{
			string _systemLocale = string.Empty;

#if !UNITY_EDITOR && UNITY_ANDROID
			using (AndroidJavaClass _localeLib = new AndroidJavaClass("java.util.Locale"))
			{
				using (AndroidJavaObject _defaultLocale = _localeLib.CallStatic<AndroidJavaObject>("getDefault"))
				{
					_systemLocale = _defaultLocale.Call<string>("toString");
				}
			}
#endif

            return GetLocaleFromMapping(_systemLocale);
		}
	}
}
