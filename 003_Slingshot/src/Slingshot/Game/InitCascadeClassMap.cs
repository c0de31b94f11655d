/*
 * Registers result action classes and protobuf config classes in the injected ClassMap under
 * string names, so code that resolves classes by name can find them. Execute maps the actions
 * first and then the configs. Each call is a plain type-to-name pair, with no other state
 * involved.
 */
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class InitCascadeClassMap : EventCommand
    {
        /// <summary>
        /// Injected before Execute runs; every mapping below writes into this shared map.
        /// </summary>
        [Inject]
        public ClassMap classMap { get; set; }

        public InitCascadeClassMap ()
        {
        }

        public override void Execute()
        {
            mapActions();
            mapConfigs();
        }

        private void mapActions()
        {
            // Each action's name is its own short class name, so a lookup by the string a config
            // carries returns that type. A new action class needs its own line here, or name-based
            // lookups have no entry for it.
            classMap.map(typeof(PatternHideAction), "PatternHideAction");
            classMap.map(typeof(PatternShowAction), "PatternShowAction");
            classMap.map(typeof(ShowMultiplierAction), "ShowMultiplierAction");
            classMap.map(typeof(WinCyclerPauseAction), "WinCyclerPauseAction");
            classMap.map(typeof(PlayAnimationAction), "PlayAnimationAction");
            classMap.map(typeof(PlayAvatarAction), "PlayAvatarAction");
            classMap.map(typeof(TriggerBetControlsNotificationAction), "TriggerBetControlsNotificationAction");
            classMap.map(typeof(UpdateXPBalanceAction), "UpdateXPBalanceAction");
            classMap.map(typeof(ShowWinCyclerPopUpAction), "ShowWinCyclerPopUpAction");
            classMap.map(typeof(BonusModeTransitionAction), "BonusModeTransitionAction");
            classMap.map(typeof(PlaySoundAction), "PlaySoundAction");
            classMap.map(typeof(PlayBasicSlotMrMAvatarAction), "PlayBasicSlotMrMAvatarAction");
            classMap.map(typeof(RestartPatternAction), "RestartPatternAction");
            classMap.map(typeof(CancelAutospinAction), "CancelAutospinAction");
            classMap.map(typeof(PostSpinSequenceAction), "PostSpinSequenceAction");
            classMap.map(typeof(FreeSpinAwardAction), "FreeSpinAwardAction");
            classMap.map(typeof(ShowFreeSpinsRetriggerAction), "ShowFreeSpinsRetriggerAction");
            classMap.map(typeof(ShowCelebrationPopUpAction), "ShowCelebrationPopUpAction");
            classMap.map(typeof(PostJackpotCelebrationAction), "PostJackpotCelebrationAction");
        }


        private void mapConfigs()
        {
            // Proto config types are given with their full namespace but registered under their
            // bare class names, for example PickerConfig under "PickerConfig".
            classMap.map(typeof(calvetra.cascade.proto.RainingMoneyBonusViewConfig), "RainingMoneyBonusViewConfig");
            classMap.map(typeof(calvetra.cascade.proto.PickerConfig), "PickerConfig");
            classMap.map(typeof(calvetra.cascade.proto.MachineModeDescription), "MachineModeDescription");
            classMap.map(typeof(calvetra.cascade.proto.ResultActions), "ResultActions");
            classMap.map(typeof(calvetra.cascade.proto.ReelConfigs), "ReelConfigs");
            classMap.map(typeof(calvetra.cascade.proto.MachineLobbyConfig), "MachineLobbyConfig");
            classMap.map(typeof(calvetra.cascade.proto.PayTableConfig), "PayTableConfig");
            classMap.map(typeof(calvetra.cascade.proto.GambleConfig), "GambleConfig");
        }
    }
}
