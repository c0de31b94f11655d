/*
 * Keeps the tournament history page in step with PlayerTournamentHistoryModel. It rebuilds from
 * the model once the view is initialized and again on each
 * TournamentsContextEvent_UPDATE_RECEIVED_HISTORY dispatch.
 */
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	public class TournamentsPageHistoryMediator : EventMediator
	{
		public TournamentsPageHistoryMediator()
		{
		}
		
		public override void OnRegister()
		{
			base.OnRegister();
			dispatcher.AddListener("TournamentsContextEvent_UPDATE_RECEIVED_HISTORY", updateHistoryView);
			_view.callWhenInitialized(onViewInitialised);
		}
		
		[Inject]
		public TournamentsPageHistoryView _view { get; set; }
		
		[Inject]
		public PlayerTournamentHistoryModel _model { get; set; }
		
		private void onViewInitialised(params object[] args)
		{
			updateHistoryView(null);
			
			_view.addListener(TournamentsPageHistoryView.GENERAL_LAUNCH_INIT, this.onGeneralLaunchInit);
		}
		
		private void onGeneralLaunchInit(IEvent e = null)
		{

		}

		/// <summary>
		/// Known models are refreshed, which marks their rows valid, and new models get new rows.
		/// Rows still marked invalid are then removed, the empty-state element is shown when no
		/// rows remain, and the list is set up again. The event argument is ignored, so the initial
		/// call can pass null.
		/// </summary>
		private void updateHistoryView(IEvent e)
		{
			foreach(FinishedTournamentModel finishedTournamentModel in _model.finishedTournaments)
			{
				if(_view.hasEntryModel(finishedTournamentModel))
				{
					_view.updateEntryForModel(finishedTournamentModel);
				}
				else
				{
					_view.addEntryForModel(finishedTournamentModel);
				}
			}

			//Remove all no longer valid entries
			_view.updateEntryModelAndViews();
			
			_view.showNoEntriesAvailable(_view.tournamentList.numEntries == 0);
			
			_view.setupTournamentList();
		}
		
		public override void OnRemove()
		{
			// Removes both listeners added in OnRegister and onViewInitialised.
			_view.removeListener(TournamentsPageHistoryView.GENERAL_LAUNCH_INIT, this.onGeneralLaunchInit);
			dispatcher.RemoveListener("TournamentsContextEvent_UPDATE_RECEIVED_HISTORY", updateHistoryView);
		}
	}
}
