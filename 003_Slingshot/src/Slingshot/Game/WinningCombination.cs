/*
 * Describes one win: the pattern, the symbol combination, the ids of the windows involved and the
 * awards paid. The window id list and the award list are created empty in the constructor, and
 * AwardSummary iterates over the awards.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class WinningCombination
	{
		private PatternDescription _pattern;
		private SymbolCombinationDescription _symbolCombination;
		private BetterList<string> _windowIds; 
		private BetterList<ActualAward> _actualAward;

		public WinningCombination ()
		{
			_windowIds = new BetterList<string>();
			_actualAward = new BetterList<ActualAward>();
		}

		public PatternDescription pattern { get { return _pattern; } set { _pattern = value; } }
		public SymbolCombinationDescription symbolCombination { get { return _symbolCombination; } set { _symbolCombination = value; } }
		public BetterList<string> windowIds { get { return _windowIds; } set { _windowIds = value; } }
		public BetterList<ActualAward> actualAward { get { return _actualAward; } set { _actualAward = value; } }
	}
}
