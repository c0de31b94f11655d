/*
 * Registry of triggerables with add, remove, and a count.
 */
namespace strange.extensions.dispatcher.api
{
	public interface ITriggerProvider
	{
		void AddTriggerable(ITriggerable target);
		void RemoveTriggerable(ITriggerable target);
		int Triggerables { get; }
	}

}
