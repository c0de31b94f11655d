namespace Slingshot.Display {
    /// <summary>
    /// Unknown is value 0, so an unset alignment falls back to the prefab's setting. Reordering
    /// members would shift the numeric value of every alignment after it.
    /// </summary>
    public enum HAlignment {

        /// <summary>
        /// Unknown is used for the hAlignment if it's not being set in the PDCascade proto view model text element
        /// In this case, we will use the value that's being set by the prefab instead.
        /// </summary>
        Unknown,

        /// <summary>
        /// Center is used for centering the text both horizontally and vertically
        /// </summary>
        Center,

        /// <summary>
        /// Left is used for this effect: [Text]
        ///                                    ^
        ///                                    ¦
        ///                              textLocation
        /// </summary>
        Left,

        /// <summary>
        /// Right is used for this effect: [Text]
        ///                                     ^
        ///                                     ¦
        ///                               textLocation
        /// </summary>
        Right
    }
}
