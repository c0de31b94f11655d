/*
 * Holds the event names fired by the rate-this-app dialog's close, rate-us and no buttons.
 */
namespace Slingshot.Game {
    public class RateThisAppEvents {
        public const string CLOSE_BUTTON_PRESSED = "RateThisAppDialogView_CloseButtonPressed";
        /// <summary>
        /// The rate-us name carries five stars and the no name four stars.
        /// </summary>
        public const string RATE_US_BUTTON_PRESSED = "RateThisAppDialogView_FiveStarsButtonPressed";
        public const string NO_BUTTON_PRESSED = "RateThisAppDialogView_FourStarsButtonPressed";
    }
}
