/*
 * Describes a symbol's animation state: the animation name, whether it loops, and an optional
 * state to switch to after it plays. The static instances cover idle, win, looping and single
 * landing, and three expand landings. Each expand landing plays once and chains to a private
 * looping idle variant.
 */
namespace Slingshot.Game
{
	public class SymbolState
	{
		private string _animationName;
		private bool _loopAnimation;
		private SymbolState _nextState;
		public static SymbolState IDLE = new SymbolState("idle");
		public static SymbolState WIN = new SymbolState("anim", true);
		public static SymbolState LANDING = new SymbolState("landing", true);
		public static SymbolState LANDING_NOLOOP = new SymbolState("landing");
		private static SymbolState ANIM_EXPAND_DOWN = new SymbolState("expanddown_idle", true);
		private static SymbolState ANIM_EXPAND_MID = new SymbolState("expandmid_idle", true);
		private static SymbolState ANIM_EXPAND_UP = new SymbolState("expandup_idle", true);
		public static SymbolState LANDING_EXPAND_DOWN = new SymbolState("expand_down", false, ANIM_EXPAND_DOWN);
		public static SymbolState LANDING_EXPAND_MID = new SymbolState("expand_mid", false, ANIM_EXPAND_MID);
		public static SymbolState LANDING_EXPAND_UP = new SymbolState("expand_up", false, ANIM_EXPAND_UP);
		
		public string animationName
		{
			get
			{
				return _animationName;
			}
		}
		
		public bool loopAnimation
		{
			get
			{
				return _loopAnimation;
			}
		}
		
		/// <summary>
		/// Looping maps to -1 and play-once maps to 1. SymbolView passes this value unchanged to
		/// display states and subtracts one for animated elements, giving -2 or 0 there. Example:
		/// WIN gives -1.
		/// </summary>
		public int getRepeatCount
		{
			get
			{
				return (!_loopAnimation) ? 1 : -1;
			}
		}
		
		public SymbolState nextState
		{
			get
			{
				return _nextState;
			}
		}

		/// <summary>
		/// With the defaults, a state plays once and has no follow-up.
		/// </summary>
		public SymbolState(string animationName, bool loopAnimation = false, SymbolState nextState = null)
		{
			_animationName = animationName;
			_loopAnimation = loopAnimation;
			_nextState = nextState;
		}
	}
}
