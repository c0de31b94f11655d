/*
 * After a soft restart, pushes the current CascadeConfigModel and PlayerStatsModel into services
 * and models that receive them through setters. It first gives PlayerStatsModel the cascade config
 * and then hands that model to each dependent. Next it requests a rebuild of the screen navigation
 * context by dispatching "initScreenNavigationContextCommand". Finally it updates the deep link
 * service's cascade config.
 */
using strange.extensions.command.impl;
using Slingshot.Game;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class RefreshSingletonsPostCascadeConfigFetchCommand : EventCommand
    {
        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }

        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        [Inject]
        public SlotsDownloadingQueue _slotsDownloadingQueue { get; set; }

        [Inject]
        public DeepLinkService _deepLinkService { get; set; }

        [Inject]
        public GatchaPackUnpackManager _gatchaPackUnpackManager { get; set; }

        [Inject]
        public AnalyticsService _analyticsService { get; set; }

        [Inject]
        public MTXService _mtxService { get; set; }

        [Inject]
        public Slingshot.Save.SaveService _saveService { get; set; }

        [Inject]
        public RideModel _rideModel { get; set; }

        public override void Execute()
        {
            refreshConfigsAndModelsPostSoftRestart();
        }

        private void refreshConfigsAndModelsPostSoftRestart()
        {
            // Player stats are refreshed first, so every dependent receives the model after it
            // already holds the new cascade config.
            refreshPlayerStatsModel();
            refreshScreenNavigationContext();
            refreshDeepLinkService();
        }

        private void refreshPlayerStatsModel()
        {
            _playerStatsModel.setCascadeConfigModel(_cascadeConfigModel);
            refreshDependenciesOfPlayerStatsModel();
        }

        private void refreshScreenNavigationContext()
        {
            // Sent as an event, so whichever command is bound to that name does the rebuild.
            dispatcher.Dispatch("initScreenNavigationContextCommand");
        }

        private void refreshDeepLinkService()
        {
            _deepLinkService.setCascadeConfigModel(_cascadeConfigModel);
        }

        private void refreshDependenciesOfPlayerStatsModel()
        {
            _gatchaPackUnpackManager.setPlayerStatsModel(_playerStatsModel);
            _analyticsService.setPlayerStatsModel(_playerStatsModel);
            _deepLinkService.setPlayerStatsModel(_playerStatsModel);
            _slotsDownloadingQueue.playerStatsModel = _playerStatsModel;
            // Set false right after the queue receives the new player model.
            _slotsDownloadingQueue.isInitialized = false;
            _mtxService.setPlayerStatsModel(_playerStatsModel);
            _saveService.setPlayerStatsModel(_playerStatsModel);
            _rideModel.setPlayerStatsModel(_playerStatsModel);
        }
    }
}
