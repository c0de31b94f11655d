/*
 * An event that carries a language name, kept as the base event's data and read back through
 * languageName as a string.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class LocalizationEvent : DataEvent
	{
		public const string LANGUAGE_CHANGED = "LocalizationEvent_LANGUAGE_CHANGED";

		public LocalizationEvent(string type, string languageName) : base(type, false, languageName)
		{
		}

		public string languageName
		{
			get { return data as string; }
		}

	}
}
