/*
 * Holds the event type name a login button raises when clicked.
 */
namespace Slingshot.Game
{
    public class LoginButtonViewEvents
    {
        public static string BUTTON_CLICK              = "LoginButtonViewEvents_BUTTON_CLICK";
    }

}
