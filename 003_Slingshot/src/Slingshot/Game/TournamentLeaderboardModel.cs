/*
 * Keeps a tournament leaderboard as a list of player entries sorted by
 * TournamentPlayerEntryModel.CompareTo, highest score first. Besides rank and score lookups by
 * player id, it builds the short window of rows shown around a player. A player who is not listed
 * gets the last two rows plus a placeholder instead.
 */
using calvetra.cascade.tournaments.entity;
using System;
using System.Collections.Generic;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class TournamentLeaderboardModel : BaseModel
    {
        protected List<TournamentPlayerEntryModel> _playerEntries;

        public TournamentLeaderboardModel()
        {
            _playerEntries = new List<TournamentPlayerEntryModel>();
        }

        public void readFromMessage(Leaderboard leaderboardMessage)
        {
            // A message with no entries keeps the previous entries rather than clearing them. The
            // list is re-sorted after every add, so it is in order when the loop ends.
            if (leaderboardMessage.playerEntries.Count > 0)
            {
                _playerEntries.Clear();
                TournamentPlayerEntryModel playerEntryModel;

                foreach (var playerEntry in leaderboardMessage.playerEntries)
                {
                    playerEntryModel = new TournamentPlayerEntryModel();
                    playerEntryModel.readFromMessage(playerEntry);
                    _playerEntries.Add(playerEntryModel);
                    _playerEntries.Sort();
                }
            }
        }

        /// <summary>
        /// With five entries ranked 1 to 5, a player at index 0 gets indexes 0,1,2, at index 4 gets
        /// 2,3,4, and at index 2 gets 1,2,3. The row above is added only when the player's rank is
        /// 0 or at most one more than that row's rank, so with ranks 1,2,5 at indexes 0,1,2 a
        /// player at index 2 gets 2,3,4. A player not found gets the bottom two entries plus a new
        /// entry with score 0 and rank 0, which is not stored.
        /// </summary>
        public virtual List<TournamentPlayerEntryModel> getPlayerEntriesAroundTntId(string tntId, string externalId)
        {
            int i = 0;
            List<TournamentPlayerEntryModel> list = new List<TournamentPlayerEntryModel>();
            for (; i < _playerEntries.Count; i++)
            {
                if (_playerEntries[i].id == tntId)
                {
                    if (i > 0)
                    {
                        if (_playerEntries[i].rank == 0 || (_playerEntries[i].rank - _playerEntries[i - 1].rank) <= 1)
                        {
                            list.Add(_playerEntries[i - 1]);
                        }
                    }
                    list.Add(_playerEntries[i]);
                    if (i < _playerEntries.Count - 1)
                    {
                        list.Add(_playerEntries[i + 1]);
                    }
                    else
                    {
                        if (i >= 2)
                        {
                            list.Insert(0, _playerEntries[i - 2]);
                        }
                    }
                    if (i == 0 && _playerEntries.Count >= 3)
                    {
                        list.Add(_playerEntries[2]);
                    }
                    else if (list.Count == 2 && (i + 2) < _playerEntries.Count)
                    {
                        list.Add(_playerEntries[i + 2]);
                    }
                    return list;
                }
            }
            if (list.Count == 0)
            {
                list = getBottomTwoPlayers();
                list.Add(new TournamentPlayerEntryModel(tntId, externalId));
            }

            return list;
        }

        /// <summary>
        /// Up to three entries from the top; a list of two returns both.
        /// </summary>
        public List<TournamentPlayerEntryModel> getTopThreePlayers()
        {
            return _playerEntries.GetRange(0, _playerEntries.Count < 3 ? _playerEntries.Count : 3);
        }

        /// <summary>
        /// start always works out to 2, so this returns the last two entries: 5 entries give
        /// indexes 3 and 4, 1 entry gives that one, and 0 give an empty list.
        /// </summary>
        private List<TournamentPlayerEntryModel> getBottomTwoPlayers()
        {
            int start = (_playerEntries.Count - ((_playerEntries.Count - 2)));
            return _playerEntries.GetRange(_playerEntries.Count < 2 ? 0 : _playerEntries.Count - 2, _playerEntries.Count < start ? _playerEntries.Count : start);
        }

        /// <summary>
        /// Returns 0 both for a missing player and for an entry whose rank is 0.
        /// </summary>
        public uint getPlayerRankByTntId(string tntId)
        {
            TournamentPlayerEntryModel tpem = getPlayerEntryByTntId(tntId);
            return (tpem == null ? 0 : tpem.rank);
        }

        public ulong getPlayerScoreByTntId(string tntId)
        {
            TournamentPlayerEntryModel tpem = getPlayerEntryByTntId(tntId);
            return (tpem == null ? 0 : tpem.score);
        }

        /// <summary>
        /// Linear search by id. With generateIfNotExist, a new entry is appended with score 0 and
        /// the last entry's rank (0 for an empty list); the list is not re-sorted.
        /// </summary>
        public TournamentPlayerEntryModel getPlayerEntryByTntId(string tntId, string externalId = null, bool generateIfNotExist = false)
        {
            for (int i = 0; i < _playerEntries.Count; i++)
            {
                if (_playerEntries[i].id == tntId)
                {
                    return _playerEntries[i];
                }
            }

            TournamentPlayerEntryModel tpem = null;
            if (generateIfNotExist == true)
            {
                uint rank = (uint)(_playerEntries.Count == 0 ? 0 : _playerEntries[_playerEntries.Count - 1].rank);
                tpem = new TournamentPlayerEntryModel(tntId, externalId, 0, rank);
                _playerEntries.Add(tpem);
            }

            return tpem;
        }

        /// <summary>
        /// The live list; changes made through it affect this leaderboard.
        /// </summary>
        public List<TournamentPlayerEntryModel> playerEntries
        {
            get
            {
                return _playerEntries;
            }
        }

    }
}
