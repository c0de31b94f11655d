/*
 * Holds the state of one reel window: the symbol shown in it, a multiplier that starts at 1, an
 * overlay flag and the reel view it belongs to. Result.windows maps ids to these objects.
 */
using calvetra.cascade.proto;
using UnityEngine;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class WindowValue
	{
		private SymbolDescription _symbol;
		private uint _multiplier = 1;
		private bool _overlayApplied;
		private ReelView _reelView;

		public WindowValue ()
		{
		}
		public SymbolDescription symbol { get { return _symbol; } set { _symbol = value; } }
		public uint multiplier { get { return _multiplier; } set { _multiplier = value; } }
		public bool overlayApplied { get { return _overlayApplied; } set { _overlayApplied = value; } }
		public ReelView reelView { get { return _reelView; } set { _reelView = value; } }
	}
}
