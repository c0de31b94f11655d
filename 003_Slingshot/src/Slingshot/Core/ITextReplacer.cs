namespace Slingshot.Core
{
    /// <summary>
    /// Dynamic Token Replacement provides extensibility to the ITextReplacerController
    /// with the following benefits:
    ///     * Replacements can be changed at any time (like when switching languages)
    ///     * New replacements: skip, gain, loss, multiplier
    ///     * Replacements that will scale with people
    /// </summary>
    public interface ITextReplacer
    {
        /// <summary>
        /// Returns the replaced text rather than changing its input, because strings are immutable;
        /// callers must use the result.
        /// </summary>
        string replaceText(string text);
        /// <summary>
        /// Lower-case custom equality, separate from object.Equals. That means collections using
        /// Equals or GetHashCode still compare by reference unless an implementation overrides
        /// them.
        /// </summary>
        bool equals(ITextReplacer other);
    }
}
