/*
 * Moves a base slot into the raining-money picker bonus. Execute reads the destination mode, looks
 * up its config, sets up a one-task Barrier whose completion navigates to the bonus, and requests
 * the "_picker" config. When that config arrives, a picker model is generated for the current bet
 * level, written into the slot's bonus state and bound in the injector. Completing the barrier
 * then opens the intro popup along the navigation path.
 */
using calvetra.cascade.proto;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector;
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class RainMoneyTransitionCommand : BonusModeTransitionCommand
    {		
        /// <summary>
        /// Holds one pending task, "pickerModelCreated"; goToBonusMode runs only after
        /// generatePickerModel completes it.
        /// </summary>
        private Barrier _barrier;
		
		private IScreenNavigationContext _navigationContext;
        private RainingMoneyConfig _config;

        /// <summary>
        /// Stays empty when the parameters lack "destModeId"; the config lookup and the "_picker"
        /// name then use the empty id.
        /// </summary>
        public string destModeId = string.Empty;
        private ConfigService _configService;

        /// <summary>
        /// The navigation context and config service arrive through this constructor; the other
        /// dependencies come through property injection.
        /// </summary>
        public RainMoneyTransitionCommand(IScreenNavigationContext navigationContext, ConfigService configService)
        {
            _navigationContext = navigationContext;
            _configService = configService;
        }

        [Inject]
        public AssetManager assetManager { get; set; }

        [Inject]
        public PlayerStatsModel playerStats { get; set; }

        [Inject]
        public ClassMap classMap { get; set; }

         [Inject]
        public CascadeConfigModel cascadeConfigModel { get; set; }

        public override void Execute()
        {  
            base.Execute();

            Dictionary<string,object> parameters = evt.data as Dictionary<string, object>;
            if (parameters.ContainsKey("destModeId"))
            {
                destModeId = parameters["destModeId"].ToString();
            }
            _config = cascadeConfigModel.getRainMoneyConfigById(destModeId);
            
            _barrier = new Barrier();
            _barrier.addPendingTask("pickerModelCreated");
            _barrier.onComplete = goToBonusMode;

            loadConfig();
        }

        private void loadConfig()
        {
            _configService.getConfig(destModeId + "_picker", typeof (PickerConfig), onConfigSuccess);
        }

        private void onConfigSuccess(IEvent event_)
        {
            ConfigRequestState state = event_.data as ConfigRequestState;
            PickerConfig config = state.returnData as PickerConfig;
            
            generatePickerModel(config);
        }

        private void generatePickerModel(PickerConfig config)
        {
            PickerGenerator pickerGenerator = new PickerGenerator();
            pickerGenerator.config = config;
            // The generated model depends on the bet level from the base command; the mode id is
            // set afterward so the model carries the destination.
            PickerModel bonusModel = pickerGenerator.generatePickerModel(betLevel);
            bonusModel.modeId = destModeId;
            
            SlotModel slotModel = playerStats.getSlot(srcModeId);
            BonusModeStateData bonusData = new BonusModeStateData();
            for (int i=0, icount=reelPositions.size; i<icount; i++)
            {
                bonusData.reelPositions.Add(reelPositions[i]);
            }
            // The new state starts with the source reel positions and then takes the picker state
            // from the model.
            BonusStateHelper.pickerStateFromModel(bonusModel, bonusData);
            slotModel.bonusModeState = bonusData;

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("bonusModeId", destModeId);
            dispatcher.Dispatch("SendEnterBonusModeChangeCommand", new DataEvent("SendEnterBonusModeChangeCommand", false, dict));

            // Any earlier PickerModel binding is removed first, so the injector resolves
            // PickerModel to the model just generated.
            if (injectionBinder.GetBinding<PickerModel>() != null)
            {
                injectionBinder.Unbind<PickerModel>();
            }
            injectionBinder.Bind<PickerModel>().ToValue(bonusModel);
            
            // Completed only after the model is bound, so navigation begins with the binding in
            // place.
            _barrier.completePendingTask("pickerModelCreated");
            
            dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", 
                            AchievementsContextEvent.triggerAchievementEvent(srcModeId + "_IRMB"));
        }

        private void goToBonusMode(IEvent event_)
        {
			IScreenNavigationPath path = new ScreenNavigationPath(srcModeId,"from_base_mode_to_bonus_mode", destModeId);
            RainMoneyIntroPopup rmIntro = DisplayElementUtils.createView<RainMoneyIntroPopup>("emptyView");
            // The bonus panels pack from the raining-money config is passed as both pack
            // arguments, together with the fixed panel name.
            rmIntro.setup(_config.bonusPanelsPack, "PanelBonusRainingMoneyIntro", _config.bonusPanelsPack);

            _navigationContext.goToScreen(path, rmIntro);
        }
    }
}
