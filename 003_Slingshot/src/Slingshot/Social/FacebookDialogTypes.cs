/*
 * Names the Facebook dialog types this code passes to the dialog call.
 */
namespace Slingshot.Social
{
    public class FacebookDialogTypes
    {
		public static string APP_REQUESTS = "apprequests";
		public static string FEED = "feed";
    }
}
