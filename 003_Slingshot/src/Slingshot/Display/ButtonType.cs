namespace Slingshot.Display {
    /// <summary>
    /// Types instances of Buttons that share a same ButtonType are protected
    /// so that Buttons are not toggled on or off when a different button in the group
    /// are pressed.
    /// </summary>
    public enum ButtonType {
        /// <summary>
        /// REGULAR is value 0, so an unset field is a regular button. Reordering members changes
        /// any stored numeric values.
        /// </summary>
        REGULAR,
        TAB,
        TOGGLE,
        LINK
    }
}
