using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

using Slingshot;
using Slingshot.Core;
using Slingshot.Save;
using Slingshot.Game;
using Slingshot.Display;

using ICommand = strange.extensions.command.api.ICommand;

namespace Slingshot.Game
{
    class PlayHavenOnResumeCommand : EventCommand
    {   
        [Inject]
        public PlayhavenModel _playhavenModel { get; set; }

        [Inject]
        public PlayerStatsModel playerStatsModel { get; set; }
        
        public PlayHavenOnResumeCommand() : base()
        {
        }

        public override void Execute()
        {
            SlotModel _slotModel = null;
            if (playerStatsModel.currentSlot != null)
            {
                _slotModel = playerStatsModel.getSlot(playerStatsModel.currentSlot);
            }

            #if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
            if(!BuildGlobalProperties.isRunningOnEmulator 
               && !CascadeUtils.isBackgroundedByApp() 
               && _playhavenModel.inited)
            {
                if (_playhavenModel.doNotCallResume) // in case on Dismiss Or onDisplay() Fail, do not call Resume placement.
                {
                }
                else
                {
                    if (_slotModel == null || !_slotModel.isDailyFreeSpin)
                    {
                        dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload((int)PlayHavenPlacements.GAME_RESUME));
                        dispatcher.Dispatch("event_playhaven_show_placement", new PlacementPayload((int)PlayHavenPlacements.GAME_RESUME_ABS));
                    }
                }
            }
            #endif

            if (_playhavenModel.doNotCallResume)
            {
                _playhavenModel.doNotCallResume = false;
            }

            CascadeUtils.resumeFromBackgroundedByApp();
        }
    }
}
