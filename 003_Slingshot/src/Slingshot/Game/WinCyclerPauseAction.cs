/*
 * Declares only a constructor passing duration and priority to WinCyclerActionBase.
 */
namespace Slingshot.Game
{
	public class WinCyclerPauseAction : WinCyclerActionBase
    {
        public WinCyclerPauseAction(uint duration = 0, uint priority = 100)
            : base(duration, priority)
        {
        }
    }
}
