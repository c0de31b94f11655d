/*
 * Event-name strings for the safe feature. RequestMSafeConfigCommand dispatches
 * SETUP_MSAFE_SERVICE, and MSafeSetupCommand dispatches CHECK_FOR_MSAFE with the player level.
 */
namespace Slingshot.Game
{
	public class MSafeEvents
	{
		public MSafeEvents ()
		{
		}

		public const string SETUP_MSAFE_SERVICE = "MSafeEvents_SafeServiceSetup";
		public const string CHECK_FOR_MSAFE = "MSafeEvents_CheckforMsafe";
		public const string MSAFE_READY = "MSafeEvents_MSafeReady";
		public const string SHOW_SAFE_POPUP = "MSafeEvents_ShowSafePopup";
		public const string UPDATE_SAFE_AMOUNT = "MSafeEvents_UpdateSafeAmt";
	}
}
