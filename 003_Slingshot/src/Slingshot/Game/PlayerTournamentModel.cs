/*
 * Tracks which tournament and slot the local player is in, feeds spin and gamble winnings into
 * that tournament's client-side leaderboard, and throttles the REST refresh requests sent through
 * the context event dispatcher. startedPlayingTournamentInSlot and leftTournament move the active
 * tournament and slot, and sendTournamentTimeSpent reports the elapsed play time before each
 * change. handleSpin counts spins down to the next slot refresh, or falls back to a time throttle
 * when the slot is not in the active tournament. requestTournamentUpdate records request times,
 * and the recentlyRequested checks compare those times against the configurable minimum intervals.
 * Tournaments the player left while ranked are kept until claimed, and once any of them has ended
 * a history request is added to the next update.
 */
using calvetra.cascade.award;
using calvetra.cascade.tournaments.entity;
using strange.extensions.sequencer;
using Slingshot.Core;
using Slingshot.Tools;
using Slingshot.Rest;
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Save;

namespace Slingshot.Game
{
    public class PlayerTournamentModel : BaseModel
    {
        /// <summary>
        /// The first three defaults are seconds between automatic refreshes (full, per slot,
        /// history); the fourth is how many tournament spins pass between slot update requests.
        /// </summary>
        private static uint AUTO_FULL_REFRESH_TIME_SECS_DEFAULT = 60;
        private static uint AUTO_SLOT_REFRESH_TIME_SECS_DEFAULT = 30;
        private static uint AUTO_HISTORY_REFRESH_TIME_SECS_DEFAULT = 5 * 60;
        private static uint SPINS_BETWEEN_UPDATE_REQUESTS_DEFAULT = 5;

        // Player State
        private TournamentEntryModel _activeTournament;
        /// <summary>
        /// Start, in getCurrentTime milliseconds, of the play time not yet reported;
        /// sendTournamentTimeSpent measures from here and then moves it forward.
        /// </summary>
        private long _timestamp;
        private String _activeTournamentSlot;

        // Requesting State
        private uint _minimumFullAutoRefreshTime = AUTO_FULL_REFRESH_TIME_SECS_DEFAULT;
        private uint _minimumSlotAutoRefreshTime = AUTO_SLOT_REFRESH_TIME_SECS_DEFAULT;
        private uint _minimumHistoryAutoRefreshTime = AUTO_HISTORY_REFRESH_TIME_SECS_DEFAULT;
        private uint _spinsBetweenUpdateRequests = SPINS_BETWEEN_UPDATE_REQUESTS_DEFAULT;
        /// <summary>
        /// Counts down once per tournament spin in handleSpin; it is reset to
        /// _spinsBetweenUpdateRequests on a slot change and after each update request that is not
        /// suppressed.
        /// </summary>
        private uint _spinsTillNextSlotUpdateRequest = 0;

        private uint _timesSpunInSlot = 0;

        /// <summary>
        /// Times of the last requests. Full and slot times are getCurrentTime milliseconds; the
        /// history time is either that or ServerTime, depending on how
        /// requestTournamentHistoryUpdate was called.
        /// </summary>
        private long _lastFullUpdateRequestTime = RestServiceCommandModelBase.NEVER_REQUESTED;
        private long _lastSlotUpdateRequestTime = RestServiceCommandModelBase.NEVER_REQUESTED;
        private long _lastHistoryUpdateRequestTime = RestServiceCommandModelBase.NEVER_REQUESTED;

        // Other Dependencies
        private TntId _tntId;

        /// <summary>
        /// Tournaments left while holding a rank. The list keeps order for the end-date scan, and
        /// the dictionary mirrors it by id for duplicate checks and claiming, so both must change
        /// together.
        /// </summary>
        private List<TournamentEntryModel> _leftRankedTournaments;
        private Dictionary<string, TournamentEntryModel> _leftRankedTournamentsById;

        private LoginModel _loginModel;

        /// <summary>
        /// While true, requestTournamentUpdate does nothing; handleGamble clears it after each
        /// gamble.
        /// </summary>
        private bool _suppressUpdates;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher eventDispatcher { get; set; }

        [Inject]
        public SaveDeltaHelper _saveHelper { get; set; }

        public PlayerTournamentModel(TntId tntId, LoginModel loginModel)
        {
            _tntId = tntId;
            _loginModel = loginModel;
            _leftRankedTournaments = new List<TournamentEntryModel>();
            _leftRankedTournamentsById = new Dictionary<string, TournamentEntryModel>();
        }

        public bool isActivelyPlayingInTournament
        {
            get
            {
                return _activeTournament != null;
            }
        }

        /// <summary>
        /// False when no tournament is active; otherwise a linear search of the tournament's
        /// participating slot ids.
        /// </summary>
        public bool isActivelyPlayingInTournamentForSlot(string slotId)
        {
            if (!isActivelyPlayingInTournament)
            {
                return false;
            }
            return _activeTournament.participatingSlotIds.IndexOf(slotId) >= 0;
        }

        #region Tournament State

        public TournamentEntryModel activeTournament
        {
            get
            {
                return _activeTournament;
            }
        }

        /// <summary>
        /// Switching tournaments goes through leftTournament first, so the old tournament's time
        /// and ranked leave are recorded before the fields are replaced. Switching only the slot
        /// reports time while _activeTournamentSlot still names the old slot, then moves it.
        /// Calling again with the same tournament and slot changes nothing.
        /// </summary>
        public void startedPlayingTournamentInSlot(TournamentEntryModel value, string slot)
        {
            if (_activeTournament != value)
            {
                leftTournament();
                _timestamp = getCurrentTime();
                _activeTournament = value;
                _activeTournamentSlot = slot;
                onSlotChange();
            }
            else if (_activeTournamentSlot != slot)
            {
                sendTournamentTimeSpent();
                _activeTournamentSlot = slot;
                onSlotChange();
            }
        }

        /// <summary>
        /// Order matters: both helpers read _activeTournament, so they run before it is nulled.
        /// Nothing happens when no tournament is active.
        /// </summary>
        public void leftTournament()
        {
            if (isActivelyPlayingInTournament)
            {
                trackLeaveOfRankedTournament();
                sendTournamentTimeSpent();
                _activeTournament = null;
                _activeTournamentSlot = null;
            }
        }

        /// <summary>
        /// Records the tournament for a later claim only if the freshest leaderboard shows the
        /// player with a rank above 0 (0 also means no entry) and the id is not already recorded.
        /// </summary>
        private void trackLeaveOfRankedTournament()
        {
            if (_activeTournament != null && _activeTournament.freshestLeaderboard != null &&
                _activeTournament.freshestLeaderboard.getPlayerRankByTntId(_tntId.value) > 0 &&
                !_leftRankedTournamentsById.ContainsKey(_activeTournament.id))
            {
                _leftRankedTournaments.Add(_activeTournament);
                _leftRankedTournamentsById.Add(_activeTournament.id, _activeTournament);
            }
        }

        /// <summary>
        /// Returns true as soon as one left ranked tournament's end date, converted to
        /// milliseconds, is earlier than ServerTime's current time; an empty list gives false.
        /// </summary>
        private bool checkForFinishedRankedTournaments()
        {
            Int64 now = ServerTime.Instance.getTime();
            for (int i = 0; i < _leftRankedTournaments.Count; i++)
            {
                Int64 endDate = _leftRankedTournaments[i].serverEndDate.Ticks / TimeSpan.TicksPerMillisecond;
                if (endDate < now)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the first list entry with this id and the matching dictionary key; an unknown id
        /// is ignored.
        /// </summary>
        public void claimedLeftTournament(string id)
        {
            if (_leftRankedTournamentsById.ContainsKey(id))
            {
                int indexOfTournamentEntryToRemove = -1;
                for (int i = 0; i < _leftRankedTournaments.Count; i++)
                {
                    if (_leftRankedTournaments[i].id == id)
                    {
                        indexOfTournamentEntryToRemove = i;
                        break;
                    }
                }
                if (indexOfTournamentEntryToRemove >= 0)
                {
                    _leftRankedTournaments.RemoveRange(indexOfTournamentEntryToRemove, 1);
                }
                _leftRankedTournamentsById[id] = null;
                _leftRankedTournamentsById.Remove(id);
            }
        }

        #endregion

        #region Player State

        public void resetTimestamp()
        {
            _timestamp = getCurrentTime();
        }

        /// <summary>
        /// Restarts the spin countdown from the configured interval, so the first slot update after
        /// a change comes after that many spins.
        /// </summary>
        public void onSlotChange()
        {
            _spinsTillNextSlotUpdateRequest = _spinsBetweenUpdateRequests;
            _timesSpunInSlot = 0;
        }

        /// <summary>
        /// Local wall-clock time in milliseconds since DateTime's epoch, not server time.
        /// </summary>
        private static long getCurrentTime()
        {
            return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// Reports whole seconds since _timestamp, so 2500 ms gives 2. A negative span, from the
        /// clock moving back, gives 0, and anything under one second is not dispatched. _timestamp
        /// still moves to now in every case, so the next report starts fresh.
        /// </summary>
        public void sendTournamentTimeSpent()
        {
            if (isActivelyPlayingInTournament)
            {

                long now = getCurrentTime();
                long timeSinceLastSpin = (now - _timestamp) / 1000;
                long timeSpent = timeSinceLastSpin > 0 ? timeSinceLastSpin : 0;

                // Only send if they spent time on in slot within tournament
                if (timeSpent > 0)
                {
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    parameters.Add("tournament", _activeTournament);
                    parameters.Add("slot", _activeTournamentSlot);
                    parameters.Add("timeSpent", timeSpent);
                    parameters.Add("timeStamp", _timestamp);
                    eventDispatcher.Dispatch("TournamentsContextEvent_SEND_TOURNAMENT_TIME_SPENT",
                        new TournamentsContextEvent("TournamentsContextEvent_SEND_TOURNAMENT_TIME_SPENT", parameters));
                }
                _timestamp = now;
            }
        }

        /// <summary>
        /// For a tournament spin, a positive win adds coinsWon / scoreDivisor to the local score;
        /// with the default divisor 20, 1000 coins add 50. The countdown then calls
        /// requestTournamentUpdate when it reaches 0, which with the default interval 5 is every
        /// fifth spin after the last request. Spins on other slots request an update only when no
        /// slot request was made within minimumSlotAutoRefreshTime seconds.
        /// </summary>
        public void handleSpin(string slotId, double coinsWon, uint betAmount)
        {

            if (isActivelyPlayingInTournamentForSlot(slotId))
            {
                double coinsWonUsed = coinsWon;
                if (coinsWonUsed > 0)
                {
                    ulong currentScore = _activeTournament.clientLeaderboard.getPlayerScoreByTntId(_tntId.value);

                    _activeTournament.clientLeaderboard.trackLocalScoreDelta(_tntId.value, getFBIdIfLoggedIn(), coinsWonUsed / _activeTournament.scoreDivisor);

                    ulong newScore = _activeTournament.clientLeaderboard.getPlayerScoreByTntId(_tntId.value);

                    // The save is flushed only on the spin that crosses minimumScoreToWin, not on
                    // later spins already above it.
                    if (currentScore < _activeTournament.minimumScoreToWin && newScore >= _activeTournament.minimumScoreToWin)
                    {
                        _saveHelper.flush();
                    }

                    eventDispatcher.Dispatch("TournamentsContextEvent_UPDATE_RECEIVED");
                }

                _timesSpunInSlot += 1;

                _spinsTillNextSlotUpdateRequest -= 1;
                if (_spinsTillNextSlotUpdateRequest <= 0)
                {
                    requestTournamentUpdate(slotId);
                }
            }
            else if (!recentlyRequestedSlotUpdate())
            {
                requestTournamentUpdate(slotId);
            }

        }

        /// <summary>
        /// A positive balanceChange is scored the same way as spin winnings and saved at once.
        /// Every call, in a tournament or not, lifts the update suppression.
        /// </summary>
        public void handleGamble(string slotId, float balanceChange)
        {
            if (isActivelyPlayingInTournamentForSlot(slotId))
            {
                if (balanceChange > 0)
                {
                    _activeTournament.clientLeaderboard.trackLocalScoreDelta(_tntId.value, getFBIdIfLoggedIn(), balanceChange / _activeTournament.scoreDivisor);
                    eventDispatcher.Dispatch("TournamentsContextEvent_UPDATE_RECEIVED");
                    _saveHelper.flush();
                }
            }
            _suppressUpdates = false;
        }

        /// <summary>
        /// Returns the FACEBOOK endpoint's account id when the player is logged in there, else
        /// null; it is passed as the external id with each local score delta.
        /// </summary>
        private string getFBIdIfLoggedIn()
        {
            ILoginEndpoint facebookEndpoint = _loginModel.getEndpointByType(LoginEndpointType.FACEBOOK);
            if (facebookEndpoint.isLoggedIn)
            {
                return facebookEndpoint.accountId;
            }
            return null;
        }

        public string activeTournamentSlot
        {
            get
            {
                return _activeTournamentSlot;
            }
        }

        #endregion

        #region Refresh Config

        /// <summary>
        /// The new value is read on the next onSlotChange or update request; the countdown already
        /// running is not changed.
        /// </summary>
        public uint spinsBetweenUpdateRequests
        {
            set
            {
                _spinsBetweenUpdateRequests = value;
            }
        }

        /// <summary>
        /// Seconds; recentlyRequestedCheck converts it to milliseconds.
        /// </summary>
        public uint minimumSlotAutoRefreshTime
        {
            get
            {
                return _minimumSlotAutoRefreshTime;
            }
            set
            {
                _minimumSlotAutoRefreshTime = value;
            }
        }

        public uint minimumFullAutoRefreshTime
        {
            get
            {
                return _minimumFullAutoRefreshTime;
            }
            set
            {
                _minimumFullAutoRefreshTime = value;
            }
        }

        public uint minimumHistoryAutoRefreshTime
        {
            set
            {
                _minimumHistoryAutoRefreshTime = value;
            }
        }
        #endregion

        #region Request Updates
        /// <summary>
        /// When suppressed, this returns before any timestamp or the spin countdown changes. A null
        /// or empty slot id requests all tournaments and stamps both the full and slot times;
        /// otherwise only the given slot is requested. A history request is added when the last one
        /// is older than minimumHistoryAutoRefreshTime and a left ranked tournament has ended.
        /// </summary>
        public void requestTournamentUpdate(String slotId)
        {
            if (_suppressUpdates)
            {
                return;
            }

            Int64 now = getCurrentTime();
            if (!String.IsNullOrEmpty(slotId))
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("slotMachineId", slotId);
                eventDispatcher.Dispatch("RestServiceCommandEvent_Tournaments_user",
                                        new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_user", parameters));
                _lastSlotUpdateRequestTime = now;
            }
            else
            {
                eventDispatcher.Dispatch("RestServiceCommandEvent_Tournaments_all",
                                        new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_all"));
                _lastSlotUpdateRequestTime = now;
                _lastFullUpdateRequestTime = now; // Do not request full again if we want a slot
            }

            if (!recentlyRequestedHistoryUpdate(now) && checkForFinishedRankedTournaments())
            {
                requestTournamentHistoryUpdate(now);
            }

            _spinsTillNextSlotUpdateRequest = _spinsBetweenUpdateRequests;
        }

        /// <summary>
        /// Without an argument, the time stored comes from ServerTime rather than getCurrentTime.
        /// </summary>
        public void requestTournamentHistoryUpdate(Int64 now = Int64.MinValue)
        {
            if (now == Int64.MinValue)
            {
                now = ServerTime.Instance.getTime();
            }

            eventDispatcher.Dispatch("RestServiceCommandEvent_Tournaments_History_via_playerStats",
                                    new RestServiceCommandEvent("RestServiceCommandEvent_Tournaments_History_via_playerStats"));
            _lastHistoryUpdateRequestTime = now;
        }
        #endregion

        #region Time Checks
        public bool recentlyRequestedHistoryUpdate(Int64 now)
        {
            return recentlyRequestedCheck(now, _lastHistoryUpdateRequestTime, _minimumHistoryAutoRefreshTime);
        }

        public bool recentlyRequestedFullUpdate()
        {
            return recentlyRequestedCheck(getCurrentTime(), _lastFullUpdateRequestTime, _minimumFullAutoRefreshTime);
        }

        public bool recentlyRequestedSlotUpdate()
        {
            return recentlyRequestedCheck(getCurrentTime(), _lastSlotUpdateRequestTime, _minimumSlotAutoRefreshTime);
        }

        /// <summary>
        /// A lastTime of Int64.MinValue counts as never requested, so the result is false.
        /// Otherwise it is true while fewer than minRefreshDuration*1000 ms have passed: with 30 s,
        /// a request 20000 ms ago gives true and one 30000 ms ago gives false.
        /// </summary>
        private static bool recentlyRequestedCheck(Int64 now, Int64 lastTime = Int64.MinValue, uint minRefreshDuration = 1)
        {
            if (lastTime == Int64.MinValue)
            {
                return false;
            }

            Int64 minRefreshDurationMillisecs = (Int64)minRefreshDuration * 1000;

            return (now - lastTime) < minRefreshDurationMillisecs;
        }

        #endregion

        /// <summary>
        /// leftTournament runs first so the time spent is reported; the left ranked lists are then
        /// emptied, including anything it just added.
        /// </summary>
        public void reset()
        {
            leftTournament();
            _leftRankedTournaments.Clear();
            _leftRankedTournamentsById.Clear();
        }

        /// <summary>
        /// Write-only; handleGamble clears it again.
        /// </summary>
        public bool suppressUpdates
        {
            set
            {
                _suppressUpdates = value;
            }
        }
    }
}
