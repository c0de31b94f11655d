/*
 * Re-dispatches a cancel-auto-spin request under the separate redispatch event type, with no data.
 */
using strange.extensions.command.impl;


namespace Slingshot.Game
{
	public class CancelAutoSpinCommand : EventCommand
	{
		public CancelAutoSpinCommand()
		{
		
		}


		public override void Execute()
		{
			dispatcher.Dispatch(CancelAutoSpinEvent.CANCEL_AUTO_SPIN_REDISPATCH);
		}
	}
}
