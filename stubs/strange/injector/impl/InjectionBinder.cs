// Stand-in for StrangeIoC's injector: InjectionBinder, InjectionBinding, Injector and InjectionException.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.injector.api;
using strange.framework.api;

namespace strange.extensions.injector.impl
{
	public class InjectionException : Exception
	{
		public InjectionException(string message) : base(message) { }
	}

	public class InjectionBinding : IInjectionBinding
	{
		public InjectionBinding(object key)
		{
			this.key = key;
		}

		public object key { get; private set; }
		public object name { get; private set; }
		/// <summary>The bound type until a singleton is made, then the singleton; or the bound value.</summary>
		public object value { get; set; }
		public InjectionBindingType type { get; private set; }

		public IInjectionBinding To<T>()
		{
			return To(typeof(T));
		}

		/// <summary>A type is built on demand; anything else is bound as the value itself.</summary>
		public IInjectionBinding To(object o)
		{
			value = o;
			if (!(o is Type))
			{
				type = InjectionBindingType.VALUE;
			}
			return this;
		}

		public IInjectionBinding ToName(object n)
		{
			name = n;
			return this;
		}

		public IInjectionBinding ToSingleton()
		{
			if (type != InjectionBindingType.VALUE)
			{
				type = InjectionBindingType.SINGLETON;
			}
			return this;
		}

		public IInjectionBinding ToValue(object o)
		{
			value = o;
			type = InjectionBindingType.VALUE;
			return this;
		}

		IBinding IBinding.To<T>() { return To<T>(); }
		IBinding IBinding.To(object o) { return To(o); }
		IBinding IBinding.ToName(object n) { return ToName(n); }
	}

	/// <summary>
	/// Bindings by key; the last binding made for a key and name is the one used, and Unbind drops
	/// every binding of that key and name.
	/// </summary>
	public class InjectionBinder : IInjectionBinder
	{
		private readonly Dictionary<object, List<InjectionBinding>> _bindings = new Dictionary<object, List<InjectionBinding>>();

		public InjectionBinder()
		{
			injector = new Injector(this);
		}

		public IInjector injector { get; set; }

		public IInjectionBinding Bind<T>()
		{
			return Bind(typeof(T));
		}

		public IInjectionBinding Bind(object key)
		{
			List<InjectionBinding> list;
			if (!_bindings.TryGetValue(key, out list))
			{
				_bindings[key] = list = new List<InjectionBinding>();
			}
			InjectionBinding binding = new InjectionBinding(key);
			list.Add(binding);
			return binding;
		}

		public void Unbind<T>()
		{
			Unbind(typeof(T));
		}

		public void Unbind(object key, object name = null)
		{
			List<InjectionBinding> list;
			if (_bindings.TryGetValue(key, out list))
			{
				list.RemoveAll(b => Equals(b.name, name));
			}
		}

		public IInjectionBinding GetBinding<T>()
		{
			return GetBinding(typeof(T));
		}

		public IInjectionBinding GetBinding(object key, object name = null)
		{
			List<InjectionBinding> list;
			if (_bindings.TryGetValue(key, out list))
			{
				for (int i = list.Count - 1; i >= 0; i--)
				{
					if (Equals(list[i].name, name))
					{
						return list[i];
					}
				}
			}
			return null;
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T), null);
		}

		public object GetInstance(Type key)
		{
			return GetInstance(key, null);
		}

		public object GetInstance(Type key, object name)
		{
			IInjectionBinding binding = GetBinding(key, name);
			if (binding == null)
			{
				throw new InjectionException("No binding for " + key + (name == null ? "" : " named " + name));
			}
			return injector.Instantiate(binding);
		}
	}

	public class Injector : IInjector
	{
		private struct Setter
		{
			public PropertyInfo property;
			public object name;
		}

		private static readonly ConcurrentDictionary<Type, Setter[]> _setters = new ConcurrentDictionary<Type, Setter[]>();
		private static readonly ConcurrentDictionary<Type, MethodInfo[]> _postConstructors = new ConcurrentDictionary<Type, MethodInfo[]>();

		private readonly IInjectionBinder _binder;
		// The values given to the Instantiate(type, given) now running, for all it leads to.
		private Dictionary<Type, object> _given;

		public Injector(IInjectionBinder binder)
		{
			_binder = binder;
		}

		public object Instantiate(IInjectionBinding binding)
		{
			if (binding.type == InjectionBindingType.VALUE)
			{
				return binding.value;
			}
			if (binding.type == InjectionBindingType.SINGLETON && binding.value != null && !(binding.value is Type))
			{
				return binding.value;
			}
			// A type bound to nothing else is built as itself.
			Type type = (binding.value as Type) ?? (binding.key as Type);
			object instance = construct(type);
			if (binding.type == InjectionBindingType.SINGLETON)
			{
				// Kept before injection, so a dependency that asks for it back gets the same one.
				((InjectionBinding)binding).value = instance;
			}
			return inject(instance);
		}

		/// <summary>
		/// While it runs, given answers every injection it leads to (the dependencies made for it
		/// too), as a binding made for the time being would.
		/// </summary>
		public object Instantiate(Type type, IDictionary<Type, object> given)
		{
			Dictionary<Type, object> outer = _given;
			Dictionary<Type, object> scope = outer == null ? new Dictionary<Type, object>() : new Dictionary<Type, object>(outer);
			foreach (KeyValuePair<Type, object> pair in given)
			{
				scope[pair.Key] = pair.Value;
			}
			_given = scope;
			try
			{
				return inject(construct(type));
			}
			finally
			{
				_given = outer;
			}
		}

		public object Inject(object target)
		{
			return inject(target);
		}

		private object construct(Type type)
		{
			ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
			if (ctor == null)
			{
				// Constructor injection: the public constructor with the fewest parameters.
				foreach (ConstructorInfo c in type.GetConstructors())
				{
					if (ctor == null || c.GetParameters().Length < ctor.GetParameters().Length)
					{
						ctor = c;
					}
				}
			}
			if (ctor == null || type.IsAbstract)
			{
				throw new InjectionException("Cannot construct " + type);
			}
			ParameterInfo[] parameters = ctor.GetParameters();
			object[] args = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				args[i] = resolve(parameters[i].ParameterType, null, type);
			}
			return ctor.Invoke(args);
		}

		private object resolve(Type type, object name, Type wantedBy)
		{
			object value;
			if (name == null && _given != null && _given.TryGetValue(type, out value))
			{
				return value;
			}
			if (_binder.GetBinding(type, name) == null)
			{
				// A view is bound only while its own mediator is made: another view asked for stays null (StoreMediator checks).
				if (typeof(UnityEngine.Component).IsAssignableFrom(type))
				{
					return null;
				}
				throw new InjectionException("No binding for " + type + (name == null ? "" : " named " + name) + ", wanted by " + wantedBy);
			}
			return _binder.GetInstance(type, name);
		}

		private object inject(object target)
		{
			if (target == null)
			{
				return null;
			}
			Type type = target.GetType();
			foreach (Setter setter in _setters.GetOrAdd(type, findSetters))
			{
				setter.property.SetValue(target, resolve(setter.property.PropertyType, setter.name, type));
			}
			foreach (MethodInfo method in _postConstructors.GetOrAdd(type, findPostConstructors))
			{
				method.Invoke(target, null);
			}
			return target;
		}

		private const BindingFlags DECLARED = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static Setter[] findSetters(Type type)
		{
			List<Setter> setters = new List<Setter>();
			HashSet<string> seen = new HashSet<string>();
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (PropertyInfo property in t.GetProperties(DECLARED))
				{
					InjectAttribute attribute = Attribute.GetCustomAttribute(property, typeof(InjectAttribute), false) as InjectAttribute;
					// An overriding property stands for its base declaration and is injected only if it carries
					// [Inject] itself (as in StrangeIoC, whose reflection does not inherit a property's attributes).
					if (seen.Add(property.Name) && attribute != null)
					{
						setters.Add(new Setter { property = property, name = attribute.name });
					}
				}
			}
			return setters.ToArray();
		}

		private static MethodInfo[] findPostConstructors(Type type)
		{
			List<MethodInfo> methods = new List<MethodInfo>();
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo method in t.GetMethods(DECLARED))
				{
					// Invoked through its base definition, so an override runs once, base methods first.
					MethodInfo baseMethod = method.GetBaseDefinition();
					if (method.IsDefined(typeof(PostConstructAttribute), true) && !methods.Contains(baseMethod))
					{
						methods.Insert(0, baseMethod);
					}
				}
			}
			return methods.ToArray();
		}
	}
}
