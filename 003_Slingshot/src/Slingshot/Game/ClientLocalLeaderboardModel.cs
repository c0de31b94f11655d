using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
    /// <summary>
    /// Tracks the current "local approximation" of a leaderboard until server data comes in.
    /// </summary>
    public class ClientLocalLeaderboardModel : TournamentLeaderboardModel
    {
        private TournamentPlayerEntryModel _localEntry;

        private ulong _lastServerScore;
        private bool _isDirty;

        public ClientLocalLeaderboardModel()
        {
        }

        /// <summary>
        /// Merges data from the server into the local leaderboard data after a leaderboard refresh.
        /// </summary>
        /// <param name="leaderboard">The new leaderboard model from the server, to merge into the local leaderboard.</param>
        public void mergeFrom(TournamentLeaderboardModel leaderboard)
        {
            // Picks up the server score for the local player before the entry list is rebuilt.
            if(_localEntry != null)
            {
                var findEntry = leaderboard.getPlayerEntryByTntId(_localEntry.id, string.Empty);

                if(findEntry != null)
                {
                    if(_lastServerScore != findEntry.score)
                    {
                        _lastServerScore = findEntry.score;
                    }
                }
            }

            // The list is rebuilt with the local entry first, then every other server entry copied
            // in.
            _playerEntries.Clear();

            if(_localEntry != null)
            {
                _playerEntries.Add(_localEntry);
            }

            foreach (TournamentPlayerEntryModel serverEntry in leaderboard.playerEntries)
            {
                if(_localEntry != null && serverEntry.id == _localEntry.id)
                {
                    // Prefer the greater of the two scores, whether it's our local model or the server model
                    _localEntry.score = _localEntry.score > serverEntry.score ? _localEntry.score : serverEntry.score;
                    _localEntry.rank = serverEntry.rank;
                }
                else
                {
                    _playerEntries.Add(new TournamentPlayerEntryModel(serverEntry.id, serverEntry.externalId,
                                                                        serverEntry.score, serverEntry.rank));
                }
            }

            // Marks the list so ranks are re-sorted and fixed the next time entries are read.
            _isDirty = true;
        }

        /// <summary>
        /// Tracks changes to the local player's score (wins/bets) and updates everyone's ranks appropriately.
        /// </summary>
        public void trackLocalScoreDelta(string id, string externalId, double delta)
        {
            // Fractions are floored, so 2.7 becomes 2 and -0.4 becomes -1; a delta of zero after
            // flooring changes nothing.
            delta = Math.Floor(delta);

            if (delta == 0) { return; }

            if(_localEntry == null)
            {
                _localEntry = getPlayerEntryByTntId(id, externalId, true);
                resetDeltaTracking();
            }
            else if(_localEntry.id != id)
            {
                _localEntry = getPlayerEntryByTntId(id, externalId, true);
                resetDeltaTracking();
            }

            // Prevent negative scores
            double rawOffset = _localEntry.score + delta;
            // Clamped at zero, as the score is unsigned; score 50 with delta -80 becomes 0.
            _localEntry.score = (rawOffset > 0) ? (ulong)rawOffset : 0;

            _isDirty = true;
            checkLeaderboardRanks();
        }

        /// <summary>
        /// Return the stored number of player entries above and below the requested player.
        /// If the entry is found, and stored data meets a certain threshold then return an
        /// updated list
        /// </summary>
        /// <param name="tntId">tntId</param>
        /// <param name="externalId">externalId of the User</param>
        /// <returns>The list of entries around the desired player</returns>
        public override List<TournamentPlayerEntryModel> getPlayerEntriesAroundTntId(string tntId, string externalId)
        {
            // Pending score changes are re-ranked before neighbours are read.
            checkLeaderboardRanks();
            return base.getPlayerEntriesAroundTntId(tntId, externalId);
        }

        /// <summary>
        /// Resets internal tracking of deltas (probably due to a refresh)
        /// </summary>
        public void resetDeltaTracking()
        {
            _lastServerScore = 0;
        }

        private void checkLeaderboardRanks()
        {
            if (_isDirty == false) { return; }

            // Rough re-sort
            _playerEntries.Sort();
            if (_localEntry != null)
            {
                // Update the local player rank appropriately if the players up/down change rank
                var entryIndex = _playerEntries.IndexOf(_localEntry);
                // The local player takes the better rank of the entry just below them after
                // sorting.
                if (entryIndex >= 0 && entryIndex+1 < _playerEntries.Count)
                {
                    if (_playerEntries[entryIndex+1].rank < _localEntry.rank)
                    {
                        _localEntry.rank = _playerEntries[entryIndex+1].rank;
                    }
                }
            }

            // Adjust ranks if necessary - keep ties in sync
            uint previousRank = 0;
            for (int i=0;i<_playerEntries.Count;++i)
            {
                // Entries with a positive score sharing the previous rank are pushed down by one;
                // zero scores keep tied ranks.
                if (_playerEntries[i].score > 0 && previousRank != 0 && _playerEntries[i].rank == previousRank)
                {
                    _playerEntries[i].rank += 1;
                }

                previousRank = _playerEntries[i].rank;
            }

            _isDirty = false;
        }
    }
}
