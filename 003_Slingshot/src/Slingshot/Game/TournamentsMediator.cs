/*
 * Links the tournaments dialog view to the app-wide event dispatcher. OnRegister subscribes to
 * view events and to GoHomeAfterGetPlayerStatsSuccess, and OnRemove removes the same set, so the
 * two lists must stay in step. Opening the dialog or finishing login asks the player model for a
 * tournament history refresh. Choosing a slot or closing forwards a lobby event and closes the
 * view, while a tab selection switches its page.
 */
using Slingshot.Core;
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class TournamentsMediator : strange.extensions.mediation.impl.EventMediator
	{
		[Inject]
		public TournamentsView _view { get; set; }
		
		[Inject]
		public PlayerTournamentModel _playerTournamentModel {get;set;}
		
		public override void OnRegister()
		{
			base.OnRegister();
			
			// listeners.
			_view.addListener(TournamentsViewEvents.GENERAL_INIT, onGeneralInit);
			_view.addListener(TournamentsViewEvents.CLOSE, onClose);
			_view.addListener(TournamentsViewEvents.TAB_SELECTED, onTabSelected);
			_view.addListener(TournamentsSlotButtonEntryView.EVENT_SLOT_BUTTON_CLICKED, onSlotButtonClicked);
            
            _view.callWhenInitialized(OnViewReady);

            dispatcher.AddListener(  "GoHomeAfterGetPlayerStatsSuccess", onLoginActivity );
		}
		
		public override void OnRemove()
		{
			// The mediator is being removed. Be sure to clean up your listeners.
			_view.removeListener(TournamentsViewEvents.GENERAL_INIT, onGeneralInit);
			_view.removeListener(TournamentsViewEvents.CLOSE, onClose);
			_view.removeListener(TournamentsViewEvents.TAB_SELECTED, onTabSelected);
			_view.removeListener(TournamentsSlotButtonEntryView.EVENT_SLOT_BUTTON_CLICKED, onSlotButtonClicked);

            dispatcher.RemoveListener("GoHomeAfterGetPlayerStatsSuccess", onLoginActivity);
        }

        protected void OnViewReady(params object[] args)
        {
                 
        }

        private void onLoginActivity(IEvent evt)
        {
            // Uses the same long.MinValue argument as onGeneralInit.
            _playerTournamentModel.requestTournamentHistoryUpdate( long.MinValue );
        }
		
		private void onGeneralInit(IEvent evt)
		{
            _playerTournamentModel.requestTournamentHistoryUpdate( long.MinValue );
		}
		
		private void onSlotButtonClicked(IEvent evt)
		{
			// The slot lookup and the LobbyEvents_SelectedSlot dispatch are queued for the main
			// thread, while close runs right away without waiting; a missing slotId sends a null
			// destination.
			Lanmefen.Util.Loom.QueueOnMainThread(()=>{
				Dictionary<string, object> data = evt.data as Dictionary<string, object>;
				string slotID = data.ContainsKey("slotId") ? data["slotId"] as string : null;
				
				Dictionary<string, object> eventData = new Dictionary<string, object>();
				eventData.Add("destination", slotID);
				eventData.Add("context", "from_dialog_to_base_mode");
				dispatcher.Dispatch("LobbyEvents_SelectedSlot", new DataEvent("LobbyEvents_SelectedSlot", false, eventData ));
				
			});

			_view.close();
		}
		
		private void onClose(IEvent evt)
		{
            // Requests an unclaimed-wins check before the dialog closes.
            dispatcher.Dispatch("TournamentsContextEvent_CheckUnclaimedWins");
			_view.close();
		}
		
		private void onTabSelected(IEvent evt)
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			int index = 0;
			// A missing index, or one that does not parse as an integer, falls back to page 0; "2"
			// selects page 2.
			if (data.ContainsKey("index") && !Int32.TryParse(data["index"].ToString(), out index))
			{
				index = 0;
			}
			_view.setPage(index);
		}
	}
}
