/*
 * Collects text replacers, either as custom ITextReplacer objects or as literal
 * token-to-replacement pairs.
 */
namespace Slingshot.Core {
	public interface ITextReplacerController {
	    void addReplacer(ITextReplacer textReplace);
	    void addLiteralReplacer(string token, string replacement);
	}
}
