using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Logging;

using Slingshot;
using Slingshot.Core;
using Slingshot.Save;
using Slingshot.Game;

using Upsight;

using ICommand = strange.extensions.command.api.ICommand;

namespace Slingshot.Game
{
    class PlayHavenInitCommand : EventCommand
    {
        public static string CHEAT_UPSIGHT_DEBUG_KEY = "upsightDebugModuleKey";

        [Inject]
        public KillSwitchService _killSwitchService { get; set; }

        [Inject]
        public BuildConfigModel _buildConfigModel { get; set; }

        [Inject]        
        public OptionsModel _optionsModel { get; set; }

        [Inject]
        public PlayhavenModel _playhavenModel { get; set; }

        [Inject]
        public PlayHavenQueueService playHavenQueueService { get; set; }

        public PlayHavenInitCommand() : base()
        {
            UpsightManager.openRequestSucceededEvent += OpenRequestSuccess;
            UpsightManager.openRequestFailedEvent += OpenRequestFailed;
        }
        
        public override void Execute() 
        {
            try
            {
                if(BuildGlobalProperties.isRunningOnEmulator 
                    || !_killSwitchService.playHavenEnabled 
                    || BuildGlobalProperties.isKindle) return;
            }
            catch (System.Exception e)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + e.ToString()); 	
            }

            try
            {
                string debugEnabled = string.Empty;
                if(PlayerPrefs.HasKey (CHEAT_UPSIGHT_DEBUG_KEY))
                {
                   debugEnabled = PlayerPrefs.GetString(CHEAT_UPSIGHT_DEBUG_KEY);
                }

                #if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
                if(BuildGlobalProperties.isAndroid)
                {
                    // check if the player has initialised the Upsight debugging module
                    // using the cheat field
                     if(debugEnabled.Equals("true")){
                        Upsight.Upsight.init("UPSIGHT_ANDROID_DEBUG_TOKEN", "UPSIGHT_ANDROID_DEBUG_SECRET", null);
                     }
                     else {
                        Upsight.Upsight.init(_buildConfigModel.playHavenToken, _buildConfigModel.playHavenSecret, _buildConfigModel.gcmSenderId);
                     }
                }
                else
                if(debugEnabled.Equals("true")){ // WINPHONE
                   Upsight.Upsight.init("UPSIGHT_WINPHONE_DEBUG_TOKEN", "UPSIGHT_WINPHONE_DEBUG_SECRET", null);
                }
                else {
                    Upsight.Upsight.init(_buildConfigModel.playHavenToken, _buildConfigModel.playHavenSecret, null);
                }
                #endif

                Upsight.Upsight.setOptOutStatus(!_optionsModel.shareUsage);
                _playhavenModel.optedOut = !_optionsModel.shareUsage;
                if(_buildConfigModel.isDebugBuild)
                {
                    Upsight.Upsight.setLogLevel(UpsightLogLevel.VERBOSE);
                }
                else
                {
                    Upsight.Upsight.setLogLevel(UpsightLogLevel.ERROR);
                }

                Upsight.Upsight.requestAppOpen();
                _playhavenModel.inited = true;

                if (!_playhavenModel.optedOut)
                {
                    playHavenQueueService.init();
                }
            }
            catch (System.Exception e)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + e.ToString()); 	
            }
        }

        public void OpenRequestSuccess(Dictionary<string, object> data)
        {
        }

        public void OpenRequestFailed(string err)
        {
            Logger.LogError(LogGroups.Playhaven, " PlayHaven Open request Failed Error: " + err);
        }
    }
}
