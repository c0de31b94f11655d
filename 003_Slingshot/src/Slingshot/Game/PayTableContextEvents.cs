/*
 * Event name constant for requesting the pay table display.
 */
namespace Slingshot.Game
{
	public class PayTableContextEvents
	{
		public PayTableContextEvents()
		{
		}

		public static string SHOW_PAY_TABLE = "PayTableContextEvents_SHOW_PAYTABLE";
	}
}
