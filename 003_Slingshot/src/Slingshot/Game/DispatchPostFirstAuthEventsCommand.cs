/*
 * After the first successful authentication, fetches server configs and player stats through a
 * chain of callbacks. The chain runs promotions config, then boosters config once the config model
 * is initialised, then a flush of pending server changes once boosters are initialised. After that
 * save it requests player stats. When player stats are initialised it flushes local changes,
 * requests stats again and starts the save timer. The analytics event is dispatched right after
 * the chain starts and does not wait for it.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.command.impl;
using UnityEngine;

namespace Slingshot.Game
{
	public class DispatchPostFirstAuthEventsCommand : EventCommand
	{
		private CascadeConfigModel _configModel;
		private BoostersModel _boostersModel;

		[Inject]
		public PlayerStatsModel _playerStatsModel {get;set;}

        [Inject]
        public Slingshot.Save.SaveService _saveService { get; set; }
        
        public DispatchPostFirstAuthEventsCommand(CascadeConfigModel configModel, BoostersModel boostersModel)
        {
        	_configModel = configModel;
        	_boostersModel = boostersModel;
        }

        public override void Execute()
		{
			// Only the first request goes out here. Every later step runs from an initialisation
			// or save callback, so Execute returns long before the chain ends.
			getPromotionsConfig();

			//Below events are for Analytics Service which need to be dispatched after first successfull Authentication is completed
			dispatcher.Dispatch("InitAnalyticsCommandExecuted_Once");
		}

		void getPromotionsConfig()
		{
			dispatcher.Dispatch("RequestPromotionsConfigCommand", new RestServiceCommandEvent("RequestPromotionsConfigCommand"));

			_configModel.callWhenInitialized(getBoostersConfig);
		}
		
		void getBoostersConfig()
		{
			dispatcher.Dispatch("RequestBoostersConfigCommand", new RestServiceCommandEvent("RequestBoostersConfigCommand"));

			_boostersModel.callWhenInitialized(flushPendingServerChanges);
		}

		void flushPendingServerChanges()
		{
            // The one-shot listener is added before the flush, so a save that completes
            // synchronously is still seen.
            _saveService.saveDone.AddOnce(getPlayerStats);
			_saveService.flushPendingServerChanges();
		}
		
        void getPlayerStats()
		{
			// The initialised callback is registered before the stats request is sent. That
			// request, together with the one in onSaveDone, means GetPlayerStats can be dispatched
			// twice.
			_playerStatsModel.callWhenInitialized(saveAndGetPlayerStats);
			dispatchGetPlayerStatsEvent();
		}

        void saveAndGetPlayerStats()
        {
            // Again the one-shot listener comes before the flush. onSaveDone then re-requests
            // stats and starts the save timer.
            _saveService.saveDone.AddOnce(onSaveDone);
            _saveService.flushLocalChanges();
        }

        void onSaveDone()
        {
            dispatchGetPlayerStatsEvent();
            _saveService.setupTimer();
        }

        void dispatchGetPlayerStatsEvent()
        {
            dispatcher.Dispatch("GetPlayerStats", new RestServiceCommandEvent("GetPlayerStats"));
        }
	}
}
