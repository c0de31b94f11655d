/*
 * Names the bonus modes, with NULL for none, plus constant aliases for two of them.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
    public class BonusMode
    {
	    public enum Mode
        {
	        FREE_SPIN,
	        PICKER,
            NULL
        };

	    public const Mode FREE_SPIN = Mode.FREE_SPIN;
	    public const Mode PICKER = Mode.PICKER;
    }
}
