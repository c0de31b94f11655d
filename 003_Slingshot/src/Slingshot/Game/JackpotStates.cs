/*
 * Named jackpot states: ignoring, forcing, forced, celebrated, not running, none.
 */
namespace Slingshot.Game {
	public enum JackpotStates {
		IGNORING_JACKPOT_COMBINATION,
		FORCE_JACKPOT_COMBINATION,
		FORCED_JACKPOT_COMBINATION,
		SHOWED_JACKPOT_CELEBRATION,
		JACKPOT_NOT_RUNNING,
		NONE
	}
}
