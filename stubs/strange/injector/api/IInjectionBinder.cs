// Stand-in for StrangeIoC's injector api: the injection binder, its bindings and the injector.
using System;
using System.Collections.Generic;
using strange.framework.api;

namespace strange.extensions.injector.api
{
	public interface IInjectionBinding : IBinding
	{
		InjectionBindingType type { get; }
		new IInjectionBinding To<T>();
		new IInjectionBinding To(object o);
		new IInjectionBinding ToName(object n);
		IInjectionBinding ToSingleton();
		IInjectionBinding ToValue(object o);
	}

	public interface IInjector
	{
		/// <summary>Fills the [Inject] properties of target, then calls its [PostConstruct] methods.</summary>
		object Inject(object target);
		/// <summary>The instance a binding gives: its value, its singleton, or a new injected object.</summary>
		object Instantiate(IInjectionBinding binding);
		/// <summary>A new injected object of type; a property of a type found in given gets that value.</summary>
		object Instantiate(Type type, IDictionary<Type, object> given);
	}

	public interface IInjectionBinder : IInstanceProvider
	{
		IInjector injector { get; }
		IInjectionBinding Bind<T>();
		IInjectionBinding Bind(object key);
		void Unbind<T>();
		void Unbind(object key, object name = null);
		IInjectionBinding GetBinding<T>();
		IInjectionBinding GetBinding(object key, object name = null);
		object GetInstance(Type key, object name);
	}
}
