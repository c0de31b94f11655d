/*
 * Registers localized text in bulk from an XML document, or one string at a time per language code
 * and text id.
 */
using System.Xml;

namespace Slingshot.Core {
	public interface ITextLocalizerRegister {
        void registerTextLanguageData(XmlDocument xmlRoot);
        void registerTextLanguageString(string langCode, string textId, string languageString, int maxLength, int pluralConcept = 0);
	}
}
