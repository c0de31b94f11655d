// Stand-in for StrangeIoC's mediation: EventView, Mediator, EventMediator, MediationBinder, MediationBinding.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.framework.api;

namespace strange.extensions.mediation.impl
{
	public class MediationException : Exception
	{
		public MediationException(string message, MediationExceptionType exceptionType) : base(message)
		{
			type = exceptionType;
		}

		public MediationExceptionType type { get; private set; }
	}

	/// <summary>
	/// A view with its own dispatcher. It registers with its context on Awake (or Start) when
	/// autoRegisterWithContext says so, and leaves it on OnDestroy.
	/// </summary>
	public class EventView : MonoBehaviour, IView
	{
		private IEventDispatcher _dispatcher = new EventDispatcher();
		private IContext _context;

		public IEventDispatcher dispatcher
		{
			get { return _dispatcher; }
			set { _dispatcher = value; }
		}

		/// <summary>Off unless a view turns it on; the project's Mediated* views always register.</summary>
		public bool registerWithContext { get; set; }

		public virtual bool autoRegisterWithContext
		{
			get { return registerWithContext; }
			set { registerWithContext = value; }
		}

		public bool requiresContext { get; set; }
		public bool registeredWithContext { get; set; }
		public IMediator mediator { get; set; }

		public virtual void Awake()
		{
			if (autoRegisterWithContext && !registeredWithContext)
			{
				bubbleToContext(this, true, false);
			}
		}

		public virtual void Start()
		{
			if (autoRegisterWithContext && !registeredWithContext)
			{
				bubbleToContext(this, true, true);
			}
		}

		public virtual void OnDestroy(bool calledFromOnDestroy = false)
		{
			bubbleToContext(this, false, false);
		}

		/// <summary>
		/// Adds the view to the context of the nearest ContextView above it (a view with none above
		/// it uses the first context that started), or removes it from the context it was added to.
		/// </summary>
		protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
		{
			IContext context = toAdd ? MVCSContext.FindContext(view) : _context;
			if (context == null)
			{
				if (toAdd && finalTry && requiresContext)
				{
					throw new MediationException("No context for view " + view, MediationExceptionType.NO_CONTEXT);
				}
				return;
			}
			if (toAdd)
			{
				_context = context;
				context.AddView(view);
			}
			else if (registeredWithContext)
			{
				context.RemoveView(view);
			}
		}
	}

	/// <summary>Made by the mediation binder for a registered view; not a component.</summary>
	public class Mediator : IMediator
	{
		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView { get; set; }

		public virtual void PreRegister()
		{
		}

		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}

	public class EventMediator : Mediator
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
	}

	public class MediationBinding : IMediationBinding
	{
		private readonly List<Type> _mediators = new List<Type>();

		public MediationBinding(object key)
		{
			this.key = key;
		}

		public object key { get; private set; }
		public object name { get; private set; }

		/// <summary>The mediator types, in the order bound.</summary>
		public object value
		{
			get { return _mediators.ToArray(); }
		}

		public IMediationBinding To<T>()
		{
			return To(typeof(T));
		}

		public IMediationBinding To(object o)
		{
			Type type = (Type)o;
			if (!_mediators.Contains(type))
			{
				_mediators.Add(type);
			}
			return this;
		}

		IBinding IBinding.To<T>() { return To<T>(); }
		IBinding IBinding.To(object o) { return To(o); }

		IBinding IBinding.ToName(object n)
		{
			name = n;
			return this;
		}
	}

	/// <summary>
	/// Binds view types to mediator types. A view registering is injected, then each mediator bound
	/// to its type is made, injected (given the view), PreRegister-ed and OnRegister-ed.
	/// </summary>
	public class MediationBinder : IMediationBinder
	{
		private readonly Dictionary<Type, MediationBinding> _bindings = new Dictionary<Type, MediationBinding>();
		private readonly Dictionary<IView, List<IMediator>> _mediators = new Dictionary<IView, List<IMediator>>(ReferenceEqualityComparer.Instance);

		public MediationBinder(IInjectionBinder injectionBinder)
		{
			this.injectionBinder = injectionBinder;
		}

		public IInjectionBinder injectionBinder { get; set; }

		public IMediationBinding BindView<T>()
		{
			return BindView(typeof(T));
		}

		public IMediationBinding BindView(object key)
		{
			MediationBinding binding;
			if (!_bindings.TryGetValue((Type)key, out binding))
			{
				_bindings[(Type)key] = binding = new MediationBinding(key);
			}
			return binding;
		}

		public IBinding Bind<T>()
		{
			return BindView(typeof(T));
		}

		public IBinding Bind(object key)
		{
			return BindView(key);
		}

		public void Unbind<T>()
		{
			Unbind(typeof(T));
		}

		public void Unbind(object key)
		{
			_bindings.Remove((Type)key);
		}

		public void Trigger(MediationEvent evt, IView view)
		{
			if (evt == MediationEvent.AWAKE)
			{
				register(view);
			}
			else if (evt == MediationEvent.DESTROYED)
			{
				remove(view);
			}
		}

		private void register(IView view)
		{
			view.registeredWithContext = true;
			injectionBinder.injector.Inject(view);
			MediationBinding binding;
			if (!_bindings.TryGetValue(view.GetType(), out binding))
			{
				return;
			}
			Dictionary<Type, object> given = new Dictionary<Type, object>();
			given[(Type)binding.key] = view;
			given[view.GetType()] = view;
			List<IMediator> list = new List<IMediator>();
			_mediators[view] = list;
			foreach (Type type in (Type[])binding.value)
			{
				IMediator mediator = (IMediator)injectionBinder.injector.Instantiate(type, given);
				view.mediator = mediator;
				list.Add(mediator);
				mediator.PreRegister();
				mediator.OnRegister();
			}
		}

		private void remove(IView view)
		{
			view.registeredWithContext = false;
			List<IMediator> list;
			if (_mediators.TryGetValue(view, out list))
			{
				_mediators.Remove(view);
				foreach (IMediator mediator in list)
				{
					mediator.OnRemove();
				}
			}
			view.mediator = null;
		}
	}
}
