/*
 * String event identifiers for the tournament HUD views, each prefixed with TournamentsHUDView_.
 */
using Slingshot.Core;
using strange.extensions.signal.impl;
using Slingshot.Display;
using Slingshot.Social;
using Lanmefen.Util;

namespace Slingshot.Game
{
    public class TournamentsHUDViewEventTypes
    {
        /// <summary>
        /// Both the expanded and the collapsed HUD views send BUTTON_TOGGLE_CLICK, with the sending
        /// view's name under "name" in the payload.
        /// </summary>
        public static string BUTTON_TOGGLE_CLICK            = "TournamentsHUDView_BUTTON_TOGGLE_CLICK";
        public static string BUTTON_TOGGLE_MORE_CLICK       = "TournamentsHUDView_BUTTON_TOGGLE_MORE_CLICK";
        public static string BUTTON_TOURNAMENTS_CLICK       = "TournamentsHUDView_BUTTON_TOURNAMENTS_CLICK";

        public static string REQUEST_TOURNAMENT_INFO_FOR_SLOT_ID = "TournamentsHUDView_REQUEST_TOURNAMENT_INFO_FOR_SLOT_ID";

        public static string MAX_VIEW_SHOWN                 = "TournamentsHUDView_MAX_VIEW_SHOWN";
        public static string MORE_VIEW_SHOWN                = "TournamentsHUDView_MORE_VIEW_SHOWN";
    }
}
