/*
 * Tells the machine view its spin sequence is done once the base start has run.
 */
namespace Slingshot.Game
{
	public class PostSpinSequenceAction : WinCyclerActionBase
	{
		public PostSpinSequenceAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}
		
		public override void start()
		{
			base.start();
			
			view.onSpinSequenceDone();
		}
	}
}
