/*
 * Loads the player's stats from the game server into the player stats model, then dispatches
 * follow-up events in order. These are a slot unlock check when the XP-based update reports a
 * change, setting the home screen to the latest unlocked suite, an optional GetSafeConfig request,
 * and finally "GetPlayerStatsSuccess".
 */
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Session;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Rest;

using LogLevel = Lanmefen.Logging.LogLevel;
using LogGroup = Lanmefen.Logging.LogGroups;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Game
{
	public class RequestLoadPlayerStatsCommand : GameServerCommand
	{
		public const string GET_PLAYER_STATS = "GetPlayerStats";

		[Inject] public KillSwitchService killSwitchService { get; set; }
		
		public RequestLoadPlayerStatsCommand()
		{
		}	
		
		protected override void populate () 
		{
			base.populate();
			
			populateRequestDataWithProtobufAcceptHeader();
		}
		
		protected override void onSuccessHandler(IEvent results_)
		{
			base.onSuccessHandler(results_);
			
			RequestData rd	             = results_.data as RequestData;
			PlayerStats playerStatsProto = rd.parsedResponse as PlayerStats;
			
			// A reply that is not PlayerStats is logged and sent down the internal server error
			// path, so none of the events below fire.
			if(playerStatsProto == null)
			{
				Logger.LogError(LogGroup.Network, "Unable to fetch player stats.");
				processHttpInternalServerError(results_);
				return;
			}

			playerStatsModel.readFromMessage(playerStatsProto);
            
            if (playerStatsModel.updateModelsBasedOffXP())
            {
                dispatcher.Dispatch("SlotEvents_CheckForUnlocks");
            }
			
			//set the home suite
			var p = new System.Collections.Generic.Dictionary<string, string>();
			p.Add("home", playerStatsModel.getLatestSuiteUnlocked());
			dispatcher.Dispatch(ScreenNavigationEvents.SET_HOME, new DataEvent(ScreenNavigationEvents.SET_HOME, false, p));
			
			// mSafeEnabled is one of the flags the bootstrap reply copies into KillSwitchService
			// when that reply carries a kill switch block.
			if(killSwitchService.mSafeEnabled)
			{
				dispatcher.Dispatch("RestServiceCommandEvent_GetSafeConfig", new RestServiceCommandEvent("RestServiceCommandEvent_GetSafeConfig"));
			}

			dispatcher.Dispatch("GetPlayerStatsSuccess");
		}
	}
}
