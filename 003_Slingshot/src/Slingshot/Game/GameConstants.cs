/*
 * Holds shared numeric limits for an anti-cheat timer delay and a milliseconds-per-second factor.
 */
namespace Slingshot.Game
{
	public class GameConstants
	{
		public const uint TIMER_ANTI_CHEAT_DELAY_MAX = 400u;
		public const uint TIMER_ANTI_CHEAT_DELAY_MIN = 10u;
		public const int NUMBER_OF_MILLISECONDS_IN_A_SECOND = 1000;

		public GameConstants()
		{ // constructor.
		} // constructor.
	} // class.
}
