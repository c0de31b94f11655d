/*
 * Contract for an object that holds a machine mode's description, bet and level settings and
 * several multipliers. It runs an evaluation through compute and exposes the last Result, plus
 * lookups for symbols, patterns, wins by pattern and award totals.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public interface IMachineModeEvaluator
	{
		IMachineModeRules rules{ get; set; }
		RideModel rides { get; }

		uint dfsGlobalBetMultiplier { get; set;}	
		long bet { get; }
		int betLevel { get; set;}
		uint xpLevel { get; set; }

		MachineModeDescriptionModel voModel { get; }
		MachineModeDescription model { get; set; }
		Result lastResult { get; set; }
		uint payLines { get; }
		uint dfsNetMultiplier { get; }
		uint dfsXpMultiplier { get; }

		SymbolDescription findSymbol(string symbolId);
		PatternDescription findPattern(string patternId);
		WinningCombination findWinByPattern(string patternId);
		double getTotalAward(string awardId);
		bool hadCoinAward();
		FreeSpinStateLogic freeSpinStateLogic { get; set; }
		/// <summary>
		/// A caller that omits disableRides passes false.
		/// </summary>
		bool compute (bool disableRides = false);
		uint getBetMultiplierForAward(string awardId);
		uint boosterXPMultiplier { get; set; }
		uint boosterCoinMultiplier { get; set; }
		void reset();

	}
}
