/*
 * Wires achievements into the command framework in stages. The setup command binds the manager as
 * a singleton and waits for the config index to load. It then dispatches the one-shot init
 * command, which fetches the achievement config, initialises the manager, and only then binds the
 * show, trigger and reveal events to their commands. Those commands read their parameters from the
 * dictionary carried by an AchievementsContextEvent and call into the shared manager. The flush
 * command forwards to the manager's flush method.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using calvetra.cascade.proto;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class AchievementsCommandBase : EventCommand
	{
		[Inject]
		public AchievementsManager achievementsManager {get;set;}
		
		public AchievementsContextEvent achEvent {get;set;}
		
		public override void Execute ()
		{
			// Subclasses must call base.Execute() first; otherwise achEvent stays null. It is also
			// null when the event is not an AchievementsContextEvent.
			achEvent = evt as AchievementsContextEvent;
		}
	}

	// command to init the achievements manager once its config is loaded.
	public class AchievementsManagerInitCommand : EventCommand
	{
		public const string ACHIEVEMENT_MANAGER_INIT = "Init_AchievementsManager";

		// constructor injections
		private ConfigService _configService;
		private AchievementsManager _achievementsManager;

		public AchievementsManagerInitCommand(ConfigService configService, AchievementsManager achievementsManager)
		{
			_configService = configService;
			_achievementsManager = achievementsManager;
		}

		public override void Execute ()
		{
			// Loads the "achievement_config" entry as an AchievementConfig. Success and failure
			// arrive as callbacks, and the show, trigger and reveal events stay unbound until
			// success.
			_configService.getConfig("achievement_config", typeof(AchievementConfig), onLoadAchievementConfig, onLoadAchievementConfigFailed);
		}

		////////////
		// events //
		////////////
		private void onLoadAchievementConfig(IEvent _achievementConfig)
		{
			ConfigRequestState conf = _achievementConfig.data as ConfigRequestState;
			AchievementConfig achConf = conf.returnData as AchievementConfig;
			
			_achievementsManager.init(achConf);

			// Bound only after init, so these commands never run against a manager without config.
			// If loading fails, they are never bound.
			commandBinder.Bind(AchievementsContextEvent.SHOW_ACHIEVEMENTS).To<AchievementsShowCommand>();
			commandBinder.Bind(AchievementsContextEvent.TRIGGER_ACHIEVEMENT).To<AchievementsTriggerCommand>();
			commandBinder.Bind(AchievementsContextEvent.REVEAL_ACHIEVEMENT).To<AchievementsRevealCommand>();
		}
		private void onLoadAchievementConfigFailed(IEvent _event)
		{
			Logger.LogError(LogGroups.Gameplay, "Failed to load achievement config!");
		}
	}
	
	public class AchievementsRevealCommand : AchievementsCommandBase
	{
		public override void Execute ()
		{
			base.Execute ();
			
			Dictionary<string, object> data = achEvent.data as Dictionary<string, object>;
			// A missing key or a non-string value gives null, and then nothing is revealed.
			string categoryID = data.ContainsKey("categoryId") ? data["categoryId"] as string : null;
			if(categoryID != null)
			{
				achievementsManager.revealAchievementsByCategory(categoryID);
			}
		}
	}
	
	public class AchievementsSetupCommand : EventCommand
	{
		public const string ACHIEVEMENT_SETUP = "Setup_Achievements";
		
		public AchievementsSetupCommand() 
		{
		} 
		
		public override void Execute()
		{
			// The manager singleton and the Once() init binding are set up here, but init is
			// dispatched only after the config index has loaded.
			dispatcher.AddListener("GetConfigIndexCommand_Loaded", onConfigLoaded);
			injectionBinder.Bind<AchievementsManager>().ToSingleton();
			commandBinder.Bind(AchievementsManagerInitCommand.ACHIEVEMENT_MANAGER_INIT).To<AchievementsManagerInitCommand>().Once();
		}
		
		private void onConfigLoaded(IEvent _event)
		{
			// Removed on the first call so that a later config-index load does not dispatch init
			// again; the Once() binding also drops the init command after one run.
			dispatcher.RemoveListener("GetConfigIndexCommand_Loaded", onConfigLoaded);
			
			dispatcher.Dispatch(AchievementsManagerInitCommand.ACHIEVEMENT_MANAGER_INIT);
		}
	}
	
	public class AchievementsShowCommand : AchievementsCommandBase
	{
		[Inject]
		public IAchievementsService achService {get;set;}
		
		public override void Execute ()
		{
			base.Execute();
			
			CascadeUtils.backgroundedByApp();
			achService.showAchievements();
		}
	}
	
	
	public class AchievementsTriggerCommand : AchievementsCommandBase
	{
		public override void Execute ()
		{
			base.Execute ();
			
			Dictionary<string, object> data = achEvent.data as Dictionary<string, object>;
			// The value is unboxed as uint, so it must be stored as a uint, as the
			// AchievementsContextEvent factories do. A missing value means 1.
			uint value = data.ContainsKey("value") ? (uint)data["value"] : 1;

			// An achievement id wins over a category id when both are present; with neither,
			// nothing is triggered.
			if (data.ContainsKey("achievementId"))
			{
				achievementsManager.triggerAchievement(data["achievementId"] as string, value);
			}
			else if (data.ContainsKey("categoryId"))
			{
				achievementsManager.triggerAchievementByCategory(data["categoryId"] as string, value);
			}
		}
	}

	public class FlushAchievementsCommand : EventCommand
	{
		private AchievementsManager _achievementManager;

		public FlushAchievementsCommand(AchievementsManager achievementManager)
		{
			_achievementManager = achievementManager;
		}

		public override void Execute()
		{
			// The manager arrives through the constructor; a null one is logged instead of called.
			if (_achievementManager != null)
			{
				_achievementManager.flushAchievementProgress();
			}
			else
			{
				Logger.LogError(LogGroups.Gameplay, "Achievement manager is not instantiated yet.");
			}
		}
	}
}
