/*
 * Stores all known tournaments from server Tournaments messages, indexed by id, by slot id and as
 * a list in arrival order. readFromMessage can first drop tournaments absent from the message. It
 * then skips ended ones, creates or updates the rest through TournamentEntryModel.readFromMessage,
 * and adds each to the slot index. getActiveTournamentEntryModelBySlotId picks, from a slot's
 * tournament ids, the first one running at the current server time. The three collections must
 * change together, and clearAll empties all of them.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;
using Slingshot.Core;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class TournamentsModel : BaseModel
    {
        /// <summary>
        /// Tournament ids per slot id, in the order each tournament was first indexed for that
        /// slot.
        /// </summary>
        private Dictionary<string, TournamentEntryModel> _tournamentEntriesById;
        private Dictionary<string, List<string>> _tournamentEntriesBySlotId;
        private List<TournamentEntryModel> _tournaments;

        public TournamentsModel()
        {
            _tournamentEntriesById = new Dictionary<string, TournamentEntryModel>();
            _tournamentEntriesBySlotId = new Dictionary<string, List<string>>();
            _tournaments = new List<TournamentEntryModel>();
        }

        /// <summary>
        /// Removal happens only when canRemoveEntriesFromModel is true; with the default false, a
        /// tournament missing from the message stays. Tournaments in the message whose end time has
        /// passed are neither added nor updated, but this does not remove an already stored one.
        /// </summary>
        public void readFromMessage(Tournaments tournamentsMessage, bool canRemoveEntriesFromModel = false)
        {
            TournamentEntryModel entryModel;

            long now = ServerTime.Instance.getTime();

            List<string> entriesToRemove = new List<string>();
            for (int i = 0; i < _tournaments.Count; i++)
            {
                int j = 0;
                for (; j < tournamentsMessage.tournaments.Count; j++)
                {
                    if (tournamentsMessage.tournaments[j].id == _tournaments[i].id)
                    {
                        break;
                    }
                }
                if (j >= tournamentsMessage.tournaments.Count && canRemoveEntriesFromModel)
                {
                    entriesToRemove.Add(_tournaments[i].id);
                }
            }

            // Removal takes the tournament out of the id map and the list, and deletes the slot
            // keys it participated in.
            for (int i = 0; i < entriesToRemove.Count; i++)
            {
                for (int j = 0; j < _tournaments.Count; j++)
                {
                    if (_tournaments[j].id == entriesToRemove[i])
                    {
                        _tournamentEntriesById.Remove(_tournaments[j].id);
                        foreach (string slotId in _tournaments[j].participatingSlotIds)
                        {
                            _tournamentEntriesBySlotId.Remove(slotId);
                        }
                        _tournaments.RemoveRange(j, 1);
                        break;
                    }
                }
            }

            foreach (var tournamentMessage in tournamentsMessage.tournaments)
            {
                if (tournamentMessage.endTimeSpecified)
                {
                    DateTime endDate = ServerTime.Instance.UnixTimeStampToDateTime((long)tournamentMessage.endTime);
                    // The end time is compared in milliseconds against ServerTime, and an end
                    // exactly at now counts as ended.
                    if (endDate.Ticks / TimeSpan.TicksPerMillisecond <= now)
                    {
                        continue;
                    }
                }

                // Existing entries are updated in place so references to them stay valid.
                if (_tournamentEntriesById.ContainsKey(tournamentMessage.id))
                {
                    entryModel = _tournamentEntriesById[tournamentMessage.id];
                }
                else
                {
                    entryModel = new TournamentEntryModel();
                    _tournamentEntriesById.Add(tournamentMessage.id, entryModel);
                    _tournaments.Add(entryModel);
                }

                entryModel.readFromMessage(tournamentMessage);

                foreach (string slotId in entryModel.participatingSlotIds)
                {
                    if (!_tournamentEntriesBySlotId.ContainsKey(slotId))
                    {
                        _tournamentEntriesBySlotId[slotId] = new List<string>();
                    }

                    // Keeps each id once per slot; slots a tournament no longer lists are not
                    // unindexed here.
                    if (!_tournamentEntriesBySlotId[slotId].Contains(entryModel.id))
                    {
                        _tournamentEntriesBySlotId[slotId].Add(entryModel.id);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null or unindexed slot id. Start and end are exclusive, so a
        /// tournament starting at 1000 ms and ending at 5000 ms matches only for now from 1001 to
        /// 4999. When several are running, the first in the slot's list wins.
        /// </summary>
        public TournamentEntryModel getActiveTournamentEntryModelBySlotId(string slotId)
        {
            if (_tournamentEntriesBySlotId == null || slotId == null)
            {
                return null;
            }

            List<string> entryIdsBySlotId = null;
            if (_tournamentEntriesBySlotId.ContainsKey(slotId))
            {
                entryIdsBySlotId = _tournamentEntriesBySlotId[slotId];
            }
            if (entryIdsBySlotId == null)
            {
                return null;
            }

            long now = ServerTime.Instance.getTime();

            foreach (var entryId in entryIdsBySlotId)
            {
                if (_tournamentEntriesById.ContainsKey(entryId))
                {
                    TournamentEntryModel tem = _tournamentEntriesById[entryId];
                    if (tem != null)
                    {
                        long startTime = (tem.serverStartDate.Ticks / TimeSpan.TicksPerMillisecond);
                        long endTime = (tem.serverEndDate.Ticks / TimeSpan.TicksPerMillisecond);
                        if (startTime < now && now < endTime)
                        {
                            return tem;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException from the dictionary indexer rather than
        /// returning null.
        /// </summary>
        public TournamentEntryModel getTournamentEntryModelById(string entryId)
        {
            return _tournamentEntriesById == null ? null : _tournamentEntriesById[entryId];
        }

        /// <summary>
        /// The live list, in the order tournaments were first added.
        /// </summary>
        public List<TournamentEntryModel> getTournaments()
        {
            return _tournaments;
        }

        /// <summary>
        /// True once at least one tournament is stored.
        /// </summary>
        public bool isPlayerEligibleForTournaments
        {
            get
            {
                return _tournaments.Count > 0;
            }
        }

        public void clearAll()
        {
            _tournamentEntriesById.Clear();
            _tournamentEntriesBySlotId.Clear();
            _tournaments.Clear();
        }
    }
}
