/*
 * Holds a single ActionsQueue, created with the manager and exposed as analyticsQueue.
 */
using Slingshot.Assets;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ActionsQueueManager 
	{
		public ActionsQueue analyticsQueue = new ActionsQueue();
	}
}
