// Rules the jobs rest on (spin evaluation, level-ups, save changes, bonuses, store rewards), run on the program's own classes.
using System.Collections.Generic;
using System.IO;
using calvetra.cascade.save.change;
using calvetra.velvet.save.change;
using Slingshot.Game;
using Slingshot.Save;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;

namespace Game.Tests.Rules
{
	/// <summary>
	/// The part of BootstrapContext the spin, level-up and save rules run in: the same singletons
	/// and command keys, on the StrangeIoC stand-in, with a data folder of its own. Change lists
	/// the save service sends ("SaveChangelist") are kept in sent.
	/// </summary>
	public class RulesContext
	{
		public readonly InjectionBinder injectionBinder = new InjectionBinder();
		public readonly EventDispatcher dispatcher = new EventDispatcher();
		public readonly EventCommandBinder commandBinder;
		public readonly List<ChangeList> sent = new List<ChangeList>();

		public RulesContext()
		{
			UnityEngine.EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "rules-" + Path.GetRandomFileName());
			injectionBinder.Bind<IEventDispatcher>().ToValue(dispatcher).ToName(ContextKeys.CONTEXT_DISPATCHER);
			commandBinder = new EventCommandBinder(injectionBinder);
			dispatcher.AddTriggerable(commandBinder);
			injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
			injectionBinder.Bind<ICommandBinder>().ToValue(commandBinder);

			// As BootstrapContext.injectSingletons binds them.
			injectionBinder.Bind<TntId>().ToSingleton();
			injectionBinder.Bind<CascadeFilePaths>().ToValue(new CascadeFilePaths());
			injectionBinder.Bind<SaveService>().ToSingleton();
			injectionBinder.Bind<SaveDeltaHelper>().ToSingleton();
			injectionBinder.Bind<BasePlayerModel>().ToSingleton();
			injectionBinder.Bind<PlayerStatsModel>().ToSingleton();
			injectionBinder.Bind<BoostersModel>().ToSingleton();
			injectionBinder.Bind<PromotionsModel>().ToSingleton();
			injectionBinder.Bind<CascadeConfigModel>().ToSingleton();
			injectionBinder.Bind<RideModel>().ToSingleton();
			injectionBinder.Bind<FirstTimeConfigModel>().ToSingleton();
			injectionBinder.Bind<JackpotsModel>().ToSingleton();
			injectionBinder.Bind<JackpotManager>().ToSingleton();
			injectionBinder.Bind<AnalyticsService>().ToValue(new AnalyticsService());
			injectionBinder.Bind<IMachineModeEvaluator>().To<MachineModeEvaluator>().ToSingleton();

			commandBinder.Bind("ProgressionEvent_SendLevelUpChange").To<SendLevelUpChangeCommand>();
			commandBinder.Bind("ProgressionEvent_XPEarned").To<XpEarnedCommand>();

			dispatcher.AddListener("SaveChangelist", (IEvent e) => sent.Add((ChangeList)e.data));
		}

		/// <summary>
		/// The changes the server gets, in order; the server answers each change list with
		/// success, which lets the save service send what it held back meanwhile.
		/// </summary>
		public List<Change> received()
		{
			for (int answered = 0; answered < sent.Count; answered++)
			{
				dispatcher.Dispatch(SaveResponseEvent.SAVE_SUCCESSFUL, new SaveResponseEvent(SaveResponseEvent.SAVE_SUCCESSFUL, 200));
			}
			List<Change> changes = new List<Change>();
			foreach (ChangeList list in sent)
			{
				Changes decoded = new Changes();
				new MSlotsProtoSerializer().Deserialize(new MemoryStream(list.changes), decoded, typeof(Changes));
				changes.AddRange(decoded.changes);
			}
			return changes;
		}

		public T Get<T>()
		{
			return injectionBinder.GetInstance<T>();
		}
	}
}
