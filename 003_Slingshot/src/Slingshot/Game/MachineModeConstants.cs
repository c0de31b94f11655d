/*
 * Holds the name suffixes used for a machine mode's math model, server model, action, reel and
 * paytable configs.
 */
namespace Slingshot.Game
{
	public class MachineModeConstants
	{
		public const string MATH_MODEL_SUFFIX = "_math";
		public const string SERVER_MODEL_SUFFIX = "_math.pb";
		public const string ACTION_CONFIG_SUFFIX = "_actions";
		public const string REELS_CONFIG_SUFFIX = "_reels";
		public const string PAY_TABLE_CONFIG_SUFFIX = "_paytable";

		public MachineModeConstants()
		{
		}
	}
}
