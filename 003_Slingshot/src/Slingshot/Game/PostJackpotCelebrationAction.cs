/*
 * After the base start, raises the jackpot celebration completed event on the machine view when
 * the action starts.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class PostJackpotCelebrationAction : WinCyclerActionBase
	{
		public PostJackpotCelebrationAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		public override void start()
		{
			base.start();
			view.triggerEvent(MachineModeView.JACKPOT_CELEBRATION_COMPLETED);
		}
	}
}
