/*
 * Cancels autospin on the view as soon as the action starts.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class CancelAutospinAction : WinCyclerActionBase
	{

		public CancelAutospinAction(uint duration = 0, uint priority = 100)
			: base(duration, priority) {}

		public override void start ()
		{
			view.cancelAutospin();
		}
	}
}
