/*
 * Holds the outcome of the reels: reel positions, window values keyed by id, and the winning
 * combinations that AwardSummary reads. All three collections start empty rather than null.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class Result
	{
		private BetterList<uint> _reelPositions;
		private Dictionary<string, WindowValue> _windows;
		private BetterList<WinningCombination> _wins;

		public Result ()
		{
			_reelPositions = new BetterList<uint>();
			_windows = new Dictionary<string, WindowValue>();
			_wins = new BetterList<WinningCombination>();
		}

		public BetterList<uint> reelPositions { get { return _reelPositions; } set { _reelPositions = value; } }
		public Dictionary<string, WindowValue> windows { get { return _windows; } set { _windows = value; } }
		public BetterList<WinningCombination> wins { get { return _wins; } set { _wins = value; } }
	}


}
