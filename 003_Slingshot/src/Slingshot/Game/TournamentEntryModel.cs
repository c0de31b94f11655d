/*
 * Holds one tournament's client-side state, built and refreshed from a server Tournament message:
 * dates, participating slots, score divisor, prize table and two leaderboards. readFromMessage
 * overwrites optional fields only when the message marks them as specified, so a partial message
 * keeps earlier values. The slot list, however, is always replaced. The server leaderboard is
 * replaced whenever the message carries one, and the client leaderboard, created on first access,
 * merges in each new server leaderboard.
 */
using calvetra.cascade.tournaments.entity;
using System;
using System.Collections.Generic;
using Slingshot.Rest;

namespace Slingshot.Game
{
    public class TournamentEntryModel : BaseModel
    {

        /// <summary>
        /// Winnings are divided by this before being added to the score; it stays 20 unless a
        /// message specifies another value.
        /// </summary>
        private uint _scoreDivisor = 20;

        private string _id;
        private string _name;
        /// <summary>
        /// Left at default(DateTime), tick 0, until a message specifies the time.
        /// </summary>
        private DateTime _serverStartDate;
        private DateTime _serverEndDate;
        private uint _numParticipants;
        private List<string> _participatingSlotIds;
        private TournamentLeaderboardModel _leaderboard;
        private TournamentPrizeTableModel _prizeTable;

        private ulong _minimumScoreToWin;

        private uint _weight;

        private ClientLocalLeaderboardModel _clientLeaderboard;


        public TournamentEntryModel()
        {
            _participatingSlotIds = new List<string>();
        }

        public void readFromMessage(Tournament tournamentMessage)
        {
            _id = tournamentMessage.id;

            if (tournamentMessage.nameSpecified)
            {
                _name = tournamentMessage.name;
            }

            if (tournamentMessage.startTimeSpecified)
            {
                _serverStartDate = ServerTime.Instance.UnixTimeStampToDateTime((long)tournamentMessage.startTime);
            }

            if (tournamentMessage.endTimeSpecified)
            {
                _serverEndDate = ServerTime.Instance.UnixTimeStampToDateTime((long)tournamentMessage.endTime);
            }

            if (tournamentMessage.noOfParticipantsSpecified)
            {
                _numParticipants = tournamentMessage.noOfParticipants;
            }

            // Always replaced, so a message with no slots leaves the tournament with none.
            _participatingSlotIds = new List<string>();
            _participatingSlotIds.AddRange(tournamentMessage.participatingSlots);

            if (tournamentMessage.scoreDivisorSpecified)
            {
                _scoreDivisor = tournamentMessage.scoreDivisor;
            }

            if (tournamentMessage.leaderboard != null)
            {
                _leaderboard = new TournamentLeaderboardModel();
                _leaderboard.readFromMessage(tournamentMessage.leaderboard);

                // Merged only when a client leaderboard already exists; otherwise the client
                // leaderboard is seeded from this one when first read.
                if (_clientLeaderboard != null)
                {
                    _clientLeaderboard.mergeFrom(_leaderboard);
                }
            }

            // The prize table is created once and updated in place, so references held elsewhere
            // stay current.
            if (_prizeTable == null)
            {
                _prizeTable = new TournamentPrizeTableModel();
            }

            if (tournamentMessage.prizeTable != null)
            {
                _prizeTable.readFromMessage(tournamentMessage.prizeTable);
            }

            if (tournamentMessage.weightSpecified)
            {
                _weight = tournamentMessage.weight;
            }

            if (tournamentMessage.minimumScoreToWinSpecified)
            {
                _minimumScoreToWin = tournamentMessage.minimumScoreToWin;
            }
        }

        public string id
        {
            get
            {
                return _id;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
        }

        public DateTime serverStartDate
        {
            get
            {
                return _serverStartDate;
            }
        }

        public DateTime serverEndDate
        {
            get
            {
                return _serverEndDate;
            }
        }

        public uint numParticipants
        {
            get
            {
                return _numParticipants;
            }
        }

        public List<string> participatingSlotIds
        {
            get
            {
                return _participatingSlotIds ;
            }
        }

        public TournamentLeaderboardModel leaderboard
        {
            get
            {
                return _leaderboard;
            }
        }

        /// <summary>
        /// Created on first access and seeded from the server leaderboard as it is at that moment.
        /// </summary>
        public ClientLocalLeaderboardModel clientLeaderboard
        {
            get
            {
                if (_clientLeaderboard == null)
                {
                    _clientLeaderboard = new ClientLocalLeaderboardModel();
                    _clientLeaderboard.mergeFrom(_leaderboard);
                }
                return _clientLeaderboard;
            }
        }

        /// <summary>
        /// Returns the client leaderboard once it exists, since it holds local deltas on top of
        /// server data. Otherwise it returns the server leaderboard, which stays null until a
        /// message has carried one.
        /// </summary>
        public TournamentLeaderboardModel freshestLeaderboard
        {
            get
            {
                return _clientLeaderboard != null ? _clientLeaderboard : _leaderboard;
            }
        }

        public TournamentPrizeTableModel prizeTable
        {
            get
            {
                return _prizeTable;
            }
        }

        public uint weight
        {
            get
            {
                return _weight;
            }
        }

        public ulong minimumScoreToWin
        {
            get
            {
                return _minimumScoreToWin;
            }
        }

        public uint scoreDivisor
        {
            get
            {
                return _scoreDivisor;
            }
        }

    }
}
