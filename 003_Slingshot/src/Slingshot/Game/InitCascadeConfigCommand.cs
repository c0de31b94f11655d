/*
 * Fetches two configs through ConfigService, the cascade config and the first-time events mapping,
 * and stores each one in its model. A Barrier built in the constructor holds two pending tasks,
 * one per model. Each success callback fills its model, marks it initialized and completes its
 * task. When both tasks are done, the barrier's callback dispatches COMPLETE, whichever callback
 * arrives first.
 */
using Slingshot.Game;
using Slingshot.Core;
using strange.extensions.command.impl;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class InitCascadeConfigCommand : EventCommand
    {
        public const string START = "InitCascadeConfigCommand_START";
        public const string COMPLETE = "InitCascadeConfigCommand_COMPLETE";
        public const string CASCADE_CONFIG_FETCHED = "InitCascadeConfigCommand_CASCADE_CONFIG_FETCHED";

        /// <summary>
        /// Keys passed to ConfigService.getConfig for the two configs.
        /// </summary>
        private const string CASCADE_CONFIG = "cascade_config";
        private const string FIRSTTIME_MAPPING_CONFIG = "firsttime_events";

        private CascadeConfigModel _cascadeConfigModel;
        private FirstTimeConfigModel _firstTimeConfigModel;
        private ConfigService _configService;
        private Barrier _barrier;

        public InitCascadeConfigCommand(ConfigService configService,
            FirstTimeConfigModel firstTimeConfigModel,
            CascadeConfigModel cascadeConfigModel)
        {
            _configService = configService;
            _firstTimeConfigModel = firstTimeConfigModel;
            _cascadeConfigModel = cascadeConfigModel;

            _barrier = new Barrier();
            // The task names added here must match the strings passed to completePendingTask in
            // the callbacks, or the barrier cannot see both tasks finish.
            _barrier.onComplete = new EventCallback(onConfigsLoaded);

            _barrier.addPendingTask("firstTimeConfigModel");
            _barrier.addPendingTask("cascadeConfigModel");
        }
        
        public override void Execute()
        {
            loadCascadeConfig();
        }
        
        private void loadCascadeConfig()
        {
            // The cascade config is requested first, but because of the barrier completion does
            // not depend on the order.
            _configService.getConfig(CASCADE_CONFIG, typeof(CascadeConfig), new EventCallback(onCascadeConfigSuccess), null, true);
            _configService.getConfig(FIRSTTIME_MAPPING_CONFIG, typeof(FirstTimeConfig), new EventCallback(onFirstTimeConfigSuccess), null, true);
        }
        
        private void onFirstTimeConfigSuccess (IEvent event_)
        {
            ConfigRequestState config = event_.data as ConfigRequestState;
            FirstTimeConfig firstTimeConfig = config.returnData as FirstTimeConfig;
            _firstTimeConfigModel.setConfig(firstTimeConfig);
            _firstTimeConfigModel.setInitialized();
            _barrier.completePendingTask("firstTimeConfigModel", true);
        }

        private void onCascadeConfigSuccess (IEvent event_)
        {
            ConfigRequestState config = event_.data as ConfigRequestState;
            CascadeConfig cascadeConfig = config.returnData as CascadeConfig;
            _cascadeConfigModel.config = cascadeConfig;
            _cascadeConfigModel.setInitialized();
            _barrier.completePendingTask("cascadeConfigModel", true);

            // On a forced restart, CASCADE_CONFIG_FETCHED announces the cascade config alone. It
            // is separate from the barrier's COMPLETE and can come before the first-time config
            // has arrived.
            if (BootstrapComponent.forcedRestart)
            {
                dispatcher.Dispatch(CASCADE_CONFIG_FETCHED, new DataEvent(CASCADE_CONFIG_FETCHED));
            }

        }
        
        /// <summary>
        /// The barrier calls this only after both pending tasks are complete.
        /// </summary>
        private void onConfigsLoaded(IEvent event_)
        {
            dispatcher.Dispatch(COMPLETE, new DataEvent(COMPLETE));
        }

    }
}
