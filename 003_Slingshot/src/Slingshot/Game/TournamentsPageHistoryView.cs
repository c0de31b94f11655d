/*
 * Scrollable list of finished tournaments that keeps one entry view per FinishedTournamentModel in
 * _entryModelMap. Entries are kept in sync by marking: generalLaunchInit marks every entry
 * invalid, and updating or adding an entry marks it valid again. updateEntryModelAndViews then
 * removes the entries still invalid and refreshes the Facebook label of the rest. Much of the work
 * runs through callWhenInitialized, so it waits until the view or entry is initialized.
 */
using Slingshot.Display;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class TournamentsPageHistoryView : TournamentsPageScrollableListViewBase
	{
		public TournamentsPageHistoryView() : base()
		{
			
		}
		
		public static string GENERAL_LAUNCH_INIT = "TournamentsPageHistoryView_GENERAL_INIT";

		/// <summary>
		/// Maps each finished tournament model to the row created for it; addEntryForModel replaces
		/// the row when the key is already present.
		/// </summary>
		private Dictionary<FinishedTournamentModel, TournamentsPageHistoryEntryView> _entryModelMap = new Dictionary<FinishedTournamentModel, TournamentsPageHistoryEntryView>();

		[Asset(parent = "element", name = "ComponentRankingNoEntry")]
		public IDisplayElement noEntriesDisplayElement { get; set; }

		public void setupTournamentsPageHistoryView()
		{
			setupTournamentsScrollableListView("PanelTrnRanking", "tournaments");
		}
		
		/// <summary>
		/// Marks every entry invalid, then raises GENERAL_LAUNCH_INIT. Entries not marked valid
		/// again before the next updateEntryModelAndViews are removed then.
		/// </summary>
		public void generalLaunchInit()
		{
			foreach(var pair in _entryModelMap)
			{
				pair.Value.isValidEntry = false;
			}
			
			triggerEvent(TournamentsPageHistoryView.GENERAL_LAUNCH_INIT, null, false, true);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			noEntriesDisplayElement.visible = false;
		}

		public void updateEntryModelAndViews()
		{
			// Removals are collected here and carried out afterwards, because a Dictionary cannot
			// be changed while it is being enumerated.
			List<FinishedTournamentModel> removeList = new List<FinishedTournamentModel>();

			foreach(var pair in _entryModelMap)
			{
				var entryView = pair.Value;
				entryView.callWhenInitialized((object[] args) =>
			         {
						if(!entryView.isValidEntry)
						{
							removeList.Add(pair.Key);
						}
						else
						{
							entryView.updateFacebookStatus();
						}
			         });
			}

			foreach (var model in removeList)
			{
				var entryView = _entryModelMap[model];
				//Model could be marked for removal, but not yet added to view
				entryView.callWhenInitialized((object[] args) =>
				         {
						_entryModelMap.Remove(model);
				    	removeEntry(entryView);
					    entryView.removeFromParentView(true);
						});
			}

			removeList.Clear();
		}

		public void showNoEntriesAvailable(bool noEntries)
		{
			// Deferred until the view is initialized so the placeholder element is bound.
			callWhenInitialized((object[] args) => {
				noEntriesDisplayElement.visible = noEntries;
			});
		}

		//Model is new, make a new view to go with it
		public void addEntryForModel(FinishedTournamentModel entryModel)
		{
			// create and setup entry
			TournamentsPageHistoryEntryView entry = DisplayElementUtils.createView<TournamentsPageHistoryEntryView>("emptyView");
			entry.setupTournamentsPageHistoryEntryView(entryModel);
			
			if (_entryModelMap.ContainsKey(entryModel))
			{
				_entryModelMap[entryModel] = entry;
			}
			else
			{
				_entryModelMap.Add(entryModel, entry);
			}
			
			addEntry(entry);
		}
		
		public void updateEntryForModel(FinishedTournamentModel entryModel)
		{
			if(hasEntryModel(entryModel))
			{
				var entryView = _entryModelMap[entryModel];
				entryView.callWhenInitialized((object[] arg) =>
				                              {
					entryView.refresh();
				});
			}
		}
		
		public bool hasEntryModel(FinishedTournamentModel entryModel)
		{
			// Returns false for a null model, which Dictionary.ContainsKey would otherwise reject
			// with an exception.
			return entryModel != null && _entryModelMap != null && _entryModelMap.ContainsKey(entryModel);
		}
	}
}
