/*
 * Turns escaped newlines in localized text into real line breaks.
 */
namespace Slingshot.Core
{
    using System;

    public class TextReplacerNewline : ITextReplacer
    {
        public TextReplacerNewline()
        {
        }

        public string replaceText(string s)
        {
            if (s == null)
            {
                return null;
            }
            // The verbatim string is two characters, a backslash followed by n, and each
            // occurrence becomes one newline character.
            return s.Replace(@"\n", "\n");
        }

        public bool equals(ITextReplacer other)
        {
            if (other is TextReplacerNewline)
            {
                // Every newline replacer equals every other one, so the localizer keeps at most
                // one.
                return true;
            }
            return false;
        }
    }
}
