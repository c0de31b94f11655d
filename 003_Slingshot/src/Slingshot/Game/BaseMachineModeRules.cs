/*
 * Supplies the reel and symbol rules a spin evaluator uses: which strip indexes fill a reel's
 * visible windows, when a window's symbol expands over its neighbours, and whether a window
 * matches a symbol directly or through one of its substitutions.
 */
using strange.extensions.signal.impl;

using calvetra.cascade.proto;


namespace Slingshot.Game
{
	public class BaseMachineModeRules : IMachineModeRules
	{
		#region IMachineModeRules Members
		public BaseMachineModeRules()
		{
		}
		
		public uint computeStartIndex(uint position, uint height, uint stripLength)
		{
			//Defensively check height first since comparing uints to zero is always true.
			uint offset = height > 0
				? height % 2 == 0
					? (height / 2) - 1
					: height / 2
				: 0;

			// The offset centres the windows on position, and adding stripLength before
			// subtracting keeps the uint from wrapping; for example, position 0, height 3 and
			// strip 10 give offset 1 and start 9.
			return (stripLength + position - offset) % stripLength;
		}

		public uint computeEndIndex(uint position, uint height, uint stripLength, uint start)
		{
			return (start + height - 1) % stripLength;
		}

		public bool isExpandingWild(SymbolDescription symbol)
		{
			return symbol != null && symbol.expandingUpRange + symbol.expandingDownRange != 0;
		}

		public bool triggerExpandingWild(string gwindowId, WindowValue windowValue)
		{
			return windowValue.overlayApplied == false && isExpandingWild(windowValue.symbol);
		}

		public bool matchSymbol(string symbolId, WindowValue windowValue)
		{
			bool rVal = false;
			if (windowValue != null)
			{
				rVal = symbolId.Equals(windowValue.symbol.id);
				if (!rVal && windowValue.symbol.substitutions != null && windowValue.symbol.substitutions.Count > 0)
				{
					// The loop stops at the first substitution equal to symbolId; a null
					// windowValue leaves the result false.
					for (int i = 0; i < windowValue.symbol.substitutions.Count
					              && rVal == false; rVal = symbolId.Equals(windowValue.symbol.substitutions[i]), ++i) ;
				}
            }

			return rVal;
		}
		#endregion
	}
}
