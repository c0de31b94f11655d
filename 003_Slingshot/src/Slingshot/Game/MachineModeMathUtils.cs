/*
 * Static helpers that convert between a bet-multiplier index and a bet amount. An amount is the
 * multiplier's bet times the delta of the description's costToCover award.
 */
using System;
using calvetra.cascade.config.award;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class MachineModeMathUtils
	{
		public MachineModeMathUtils()
		{
		}

		/// <summary>
		/// Returns 0 for a null description, null multipliers or an index past the end. The index
		/// is expected to be non-negative. Example: bet 5 with costToCover.delta 100 gives 500.
		/// </summary>
		public static long getBetAmountAtLevel(MachineModeDescription description, int betMultiplierIndex)
		{
			if(description != null && description.betMultipliers != null && betMultiplierIndex < description.betMultipliers.Count)
			{
				BetDescription betDesc = description.betMultipliers[betMultiplierIndex];
				return (long)(betDesc.bet * description.costToCover.delta);
			}
			return 0;
		}

		/// <summary>
		/// Returns the first level whose amount is at least betAmount, so the multipliers are
		/// expected in ascending order. Example: levels 100, 500 and 1000 with amount 300 give
		/// index 1. Amounts above every level, and null multipliers, give 0.
		/// </summary>
		public static int getBetLevelFromAmount(MachineModeDescription description, int betAmount)
		{
			if( description.betMultipliers == null ){
				return 0;
			}
			for(int i=0; i<description.betMultipliers.Count; i++)
			{
				BetDescription betDesc = description.betMultipliers[i];
				if( betDesc != null && betAmount <= (betDesc.bet * description.costToCover.delta)){
					return i;
				}
			}
			return 0;
		}
	}
}
