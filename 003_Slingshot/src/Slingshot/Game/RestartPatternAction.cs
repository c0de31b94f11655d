/*
 * Asks the machine view to restart its pattern display when the action starts.
 */
namespace Slingshot.Game
{
	public class RestartPatternAction : WinCyclerActionBase
	{
		public RestartPatternAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}
		
		public override void start()
		{
			view.restartPatterns();			
		}
	}
}
