// Stand-in for StrangeIoC's MVCSContext and ContextView.
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

namespace strange.extensions.context.impl
{
	/// <summary>
	/// The application context: an injection binder, a dispatcher that fires the command binder,
	/// and a mediation binder. Made on a view's GameObject, it starts at once.
	/// </summary>
	public class MVCSContext : IContext
	{
		/// <summary>The first context that started; views with no ContextView above them use it.</summary>
		public static IContext firstContext;

		public MVCSContext(MonoBehaviour view)
		{
			if (firstContext == null)
			{
				firstContext = this;
			}
			contextView = view.gameObject;
			addCoreComponents();
			Start();
		}

		/// <summary>The GameObject of the view the context was made on.</summary>
		public object contextView { get; set; }
		public IInjectionBinder injectionBinder { get; set; }
		public ICommandBinder commandBinder { get; set; }
		public IMediationBinder mediationBinder { get; set; }
		public IEventDispatcher dispatcher { get; set; }

		protected virtual void addCoreComponents()
		{
			injectionBinder = new InjectionBinder();
			injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
			injectionBinder.Bind<GameObject>().ToValue(contextView).ToName(ContextKeys.CONTEXT_VIEW);

			EventDispatcher contextDispatcher = new EventDispatcher();
			dispatcher = contextDispatcher;
			injectionBinder.Bind<IEventDispatcher>().ToValue(dispatcher).ToName(ContextKeys.CONTEXT_DISPATCHER);
			// Unnamed, each injection gets a dispatcher of its own.
			injectionBinder.Bind<IEventDispatcher>().To<EventDispatcher>();

			EventCommandBinder eventCommandBinder = new EventCommandBinder(injectionBinder);
			commandBinder = eventCommandBinder;
			injectionBinder.Bind<ICommandBinder>().ToValue(commandBinder);
			contextDispatcher.AddTriggerable(eventCommandBinder);

			mediationBinder = new MediationBinder(injectionBinder);
			injectionBinder.Bind<IMediationBinder>().ToValue(mediationBinder);
		}

		public virtual IContext Start()
		{
			mapBindings();
			return this;
		}

		/// <summary>The application's bindings go here.</summary>
		protected virtual void mapBindings()
		{
		}

		public virtual void AddView(object view)
		{
			mediationBinder.Trigger(MediationEvent.AWAKE, view as IView);
		}

		public virtual void RemoveView(object view)
		{
			mediationBinder.Trigger(MediationEvent.DESTROYED, view as IView);
		}

		/// <summary>Ends the context: its dispatcher runs no more commands (timers of its objects may still dispatch).</summary>
		public virtual void OnRemove()
		{
			((ITriggerProvider)dispatcher).RemoveTriggerable((ITriggerable)commandBinder);
			if (firstContext == this)
			{
				firstContext = null;
			}
		}

		/// <summary>The context of the nearest ContextView at or above the view, else the first context.</summary>
		public static IContext FindContext(MonoBehaviour view)
		{
			GameObject go = view.gameObject;
			for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
			{
				ContextView contextView = t.GetComponent<ContextView>();
				if (contextView != null && contextView.context != null)
				{
					return contextView.context;
				}
			}
			return firstContext;
		}
	}

	/// <summary>The MonoBehaviour a context is made on; destroying it ends the context.</summary>
	public class ContextView : MonoBehaviour, IContextView
	{
		public IContext context { get; set; }
		public bool requiresContext { get; set; }
		public bool registeredWithContext { get; set; }
		public bool autoRegisterWithContext { get; set; }
		public IMediator mediator { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null)
			{
				context.OnRemove();
			}
		}
	}
}
