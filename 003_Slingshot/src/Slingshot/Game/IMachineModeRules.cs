/*
 * Rule hooks for computing start and end indices from a position, height and strip length, and for
 * testing expanding wilds and symbol matches.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public interface IMachineModeRules
	{
		uint computeStartIndex(uint position, uint height, uint tstripLength);
		uint computeEndIndex(uint position, uint height, uint stripLength, uint start);
		bool isExpandingWild(SymbolDescription symbol);
		bool triggerExpandingWild(string windowId, WindowValue windowValue);
		bool matchSymbol(string symbolId, WindowValue windowValue);
	}
}
