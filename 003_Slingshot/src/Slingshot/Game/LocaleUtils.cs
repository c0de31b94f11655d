/*
 * Gets the device locale from LocaleProvider, which maps it to a supported language or to the
 * en-US default.
 */
using UnityEngine;


namespace Slingshot.Game
{
	public class LocaleUtils
	{
		public static Locale detectLocale()
		{
			return GetSystemLocale();
		}

		private static Locale GetSystemLocale()
		{
			Locale _locale = LocaleProvider.DefaultLocale();
			_locale = LocaleProvider.GetSystemLocale();
			return _locale;
		}
	}
}
