/*
 * Loads the viral configuration when executed: it asks ConfigService for the "viral_config" entry
 * as a ViralConfig and, when the success callback fires, stores the result on
 * ViralModel.viralConfig.
 */
using calvetra.cascade.config.viral;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game {
    public class InitViralCommand : EventCommand {
        private const string VIRAL_CONFIG = "viral_config";
        private ViralModel _model;
        private ConfigService _configService;

        public InitViralCommand(ViralModel model, ConfigService configService) {
            _model = model;
            _configService = configService;
        }

        public override void Execute() {
            _configService.getConfig(VIRAL_CONFIG, typeof(ViralConfig), onConfigSuccess);
        }

        private void onConfigSuccess(IEvent event_) {
            // The callback receives a ConfigRequestState in the event data; its returnData is cast
            // with as, so an object of another type arrives here as null.
            ConfigRequestState state = event_.data as ConfigRequestState;
            ViralConfig taskCollection = state.returnData as ViralConfig;

            setConfig(taskCollection);
        }

        private void setConfig(ViralConfig config) {
            _model.viralConfig = config;
        }
    }
}
