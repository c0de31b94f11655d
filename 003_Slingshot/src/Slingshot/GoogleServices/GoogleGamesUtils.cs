using Slingshot.Game;

namespace Slingshot.GoogleServices
{
    // A collection of utility functions to help show and hide Google log in options.
    public class GoogleGamesUtils
    {
        // Use for detecting if google log in is available to display in generic gameplay views in the UIEvent.EVENT_UPDATE_VIEW_STATE scheme.
        // Example: to detect availability in the Google settings view, use the 'GoogleGamesLoginStateButtonComponent' instead.  
        public static bool isAvailableForViews(LoginModel loginModel)
        {
            // always return true if the user is logged in - we've no plans to blacklist users on the fly with Google
            return loginModel.hasEndpoint(LoginEndpointType.GOOGLE);
        }

        /// <summary>
        /// The button stays visible for a logged-in player even when browser login is switched off
        /// and the app is missing.
        /// </summary>
        public static bool canShowButton(LoginModel loginModel, IGoogleGamesService googleGamesService, KillSwitchService killSwitchService)
        {
            return loginModel.isEndpointLoggedIn(LoginEndpointType.GOOGLE) || isLoginAvailable(googleGamesService, killSwitchService);
        }

        /// <summary>
        /// Without the app, login is offered only while the kill switch allows browser sign-in.
        /// </summary>
        public static bool isLoginAvailable(IGoogleGamesService googleGamesService, KillSwitchService killSwitchService)
        {
            return googleGamesService.isGooglePlusAppInstalled() || killSwitchService.googleGamesBrowserLoginEnabled;
        }
    }
}
