/*
 * Replaces every occurrence of one %token% with a fixed string, as an entry in the localizer's
 * replacer list.
 */
namespace Slingshot.Core
{
    public class TextReplacerLiteral : ITextReplacer
    {
        private string _token;
        private string _replacement;

        public TextReplacerLiteral(string token, string replacement)
        {
            // The stored token includes the percent signs, so the token "coin" matches "%coin%" in
            // the text.
            _token = "%" + token + "%";
            _replacement = replacement;
        }

        public string replaceText(string s)
        {
            if (s == null)
            {
                return null;
            }

            return s.Replace(_token, _replacement);
        }

        public bool equals(ITextReplacer other)
        {
            if (other is TextReplacerLiteral)
            {
                TextReplacerLiteral textReplacerLiteral = other as TextReplacerLiteral;
                // Because equality compares the wrapped tokens, adding a replacer for an existing
                // token swaps in the new replacement.
                return _token == textReplacerLiteral._token;
            }
            return false;
        }
    }
}
