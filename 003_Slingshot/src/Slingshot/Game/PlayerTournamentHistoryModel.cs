/*
 * Keeps the player's finished tournaments, built from server history lists. Each
 * readFromServerHistory call builds a new list from the incoming messages but reuses models
 * already cached by id, so an earlier model survives refreshes and only its claimed flag is
 * refreshed. The list is then sorted newest first and an update event is dispatched. clear drops
 * both the list and the cache.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace Slingshot.Game
{
    public class PlayerTournamentHistoryModel
    {
        private List<FinishedTournamentModel> _finishedTournaments;
        /// <summary>
        /// This cache holds every model read so far, keyed by tournament id; it outlives each
        /// rebuilt list and is emptied only by clear.
        /// </summary>
        private Dictionary<string, FinishedTournamentModel> _tournamentsById;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher eventDispatcher { get; set; }

        public PlayerTournamentHistoryModel()
        {
            _finishedTournaments = new List<FinishedTournamentModel>();
            _tournamentsById = new Dictionary<string, FinishedTournamentModel>();
        }

        public List<FinishedTournamentModel> finishedTournaments
        {
            get
            {
                return _finishedTournaments;
            }
        }

        /// <summary>
        /// A null history returns at once, keeping the old list and dispatching nothing.
        /// </summary>
        public void readFromServerHistory(List<FinishedTournament> serverHistory)
        {
            if(serverHistory == null)
            {
                return;
            }

            //Reset finished tournaments since we don't want duplicates.
            _finishedTournaments = new List<FinishedTournamentModel>();

            FinishedTournamentModel finishedTournamentModel;
            var findTournamentsCount = serverHistory.Count;
            String id;

            for (int i = 0; i < findTournamentsCount; ++i)
            {
                id = serverHistory[i].id;

                //Check if this is an existing tournament in the dictionary.
                if(_tournamentsById.ContainsKey(id))
                {
                    finishedTournamentModel = _tournamentsById[id];

                    //Check to see if model is updated
                    if(finishedTournamentModel.isClaimed == false)
                    {
                        //Update the claim state from the server update since we need to know for dialog
                        finishedTournamentModel.isClaimed = serverHistory[i].claimed;
                    }

                }
                else
                {
                    finishedTournamentModel = new FinishedTournamentModel();
                    finishedTournamentModel.readFromMessage(serverHistory[i]);

                    //Add to the dictionary now that we've processed it.
                    _tournamentsById.Add(finishedTournamentModel.id, finishedTournamentModel);
                }

                // Both branches reach this line, so an id repeated within one history finds the
                // model cached moments earlier, and the same instance is added to the list twice.
                _finishedTournaments.Add(finishedTournamentModel);
            }

            // Sorting uses FinishedTournamentModel.CompareTo, so the most recent end time comes
            // first.
            _finishedTournaments.Sort();
            // This dispatch happens after every non-null history, including an empty one, and only
            // once the list is complete and sorted.
            eventDispatcher.Dispatch("TournamentsContextEvent_UPDATE_RECEIVED_HISTORY");
        }

        /// <summary>
        /// New collections are assigned rather than the old ones emptied, so a list already handed
        /// out by finishedTournaments keeps its contents.
        /// </summary>
        public void clear()
        {
            _finishedTournaments = new List<FinishedTournamentModel>();
            _tournamentsById = new Dictionary<string, FinishedTournamentModel>();
        }
    }
}
