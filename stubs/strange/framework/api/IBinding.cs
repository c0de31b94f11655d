// Stand-in for StrangeIoC's framework api: the binder and binding interfaces the tree's api files build on.
namespace strange.framework.api
{
	/// <summary>One key bound to a value (a type, an instance or a list of types), under an optional name.</summary>
	public interface IBinding
	{
		object key { get; }
		object name { get; }
		object value { get; }
		IBinding To<T>();
		IBinding To(object o);
		IBinding ToName(object n);
	}

	public interface IBinder
	{
		IBinding Bind<T>();
		IBinding Bind(object key);
		void Unbind<T>();
		void Unbind(object key);
	}

	/// <summary>A list of values held by a binding.</summary>
	public interface IManagedList
	{
	}
}
