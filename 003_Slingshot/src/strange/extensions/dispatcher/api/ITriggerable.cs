/*
 * Receives a trigger keyed by a type parameter or by a key object, returning a bool.
 */
namespace strange.extensions.dispatcher.api
{
	public interface ITriggerable
	{
		bool Trigger<T>(object data);
		bool Trigger(object key, object data);

	}

}
