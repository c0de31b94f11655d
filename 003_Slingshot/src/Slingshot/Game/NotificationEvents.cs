/*
 * Event name constants for the local-notification flow.
 */
namespace Slingshot.Game
{
	public class NotificationEvents
	{
		public const string INIT = "NotificationEvents_Init";
		public const string IPN_CONFIG_SUCCESS = "NotificationEvents_IPNConfigSuccess";
	}
}
