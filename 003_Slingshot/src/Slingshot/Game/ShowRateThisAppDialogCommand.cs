/*
 * Decides whether to open the "do you like me" dialog, the rate-this-app dialog, or nothing.
 * Execute reads the event's hasLiked, unlockedSlotIds and forceOpen keys together with the stored
 * UserRating. showRateThisAppDialog then applies them in order. forceOpen opens the like dialog,
 * and a stored dislike or a rating for the current version stops the flow. A fresh like opens the
 * rate dialog, unlocked slots open the like dialog, and otherwise the timed reminder may open the
 * rate dialog.
 */
using calvetra.cascade.proto;

using Slingshot.Core;
using Slingshot.Display;

using Slingshot.Rest;
using strange.extensions.command.impl;

using System.Collections.Generic;

namespace Slingshot.Game {
    public class ShowRateThisAppDialogCommand : EventCommand {
        protected bool _forceOpen;
        protected bool _hasDisliked;
        protected bool _justLiked;
        /// <summary>
        /// Starts empty, so without the key the unlocked-slot step takes the timed path.
        /// </summary>
        protected BetterList<string> _unlockedSlotIds = new BetterList<string>();

        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        [Inject]
        public PlayerStatsModel _playerStats { get; set; }

        [Inject]
        public BuildConfigModel _buildConfig { get; set; }

        [Inject]
        public ViralModel _viralModel { get; set; }

        public override void Execute() {
            ViralEvent viralEvt = evt as ViralEvent;
            if (viralEvt.Data != null) {
                Dictionary<string, object> data = viralEvt.Data as Dictionary<string, object>;

                // A stored like or dislike takes precedence: when is_liked is specified, the
                // event's hasLiked is not read and _justLiked stays false.
                if (_playerStats.userRating != null && _playerStats.userRating.is_likedSpecified) {
                    _hasDisliked = !_playerStats.userRating.is_liked;
                }
                else if (data.ContainsKey("hasLiked")) {
                    bool hasLiked;
                    bool.TryParse(data["hasLiked"].ToString(), out hasLiked);
                    _justLiked = hasLiked;
                }
                
                if (data.ContainsKey("unlockedSlotIds")) {
                    _unlockedSlotIds = data["unlockedSlotIds"] as BetterList<string>;
                }
                
                if (data.ContainsKey("forceOpen")) {
                    bool _forceOpenAsBool;
                    bool.TryParse(data["forceOpen"].ToString(), out _forceOpenAsBool);
                    _forceOpen = _forceOpenAsBool;
                }
            }

            showRateThisAppDialog();
        }

        protected void showRateThisAppDialog() {
            if (_forceOpen) {
                openDialog();
                return;
            } else if (_hasDisliked || userHasRatedApp) {
                return;
            } else if (_justLiked) {
                openRateThisAppDialog();
            }
            if (_unlockedSlotIds.size > 0) {
                openDialog();
            } else {
                startTimedEngagementFlow();
            }
        }
        
        protected void startTimedEngagementFlow() {
            if (userHasSeenRateDialog && hasReminderDurationElapsed) {
                openRateThisAppDialog();
            }
        }
        
        protected bool hasReminderDurationElapsed {
            get {
                UserRating userRating = _playerStats.userRating;
                // A rating without a timestamp, or no rating at all, counts as not elapsed.
                if (userRating != null && userRating.timestampSpecified == false) {
                    return false;
                }
                if (userRating == null) {
                    return false;
                }

                ulong rightNow = (ulong)ServerTime.Instance.GetServerEpochTime();
                // Example: timestamp 2000 with rateReminderDuration 300 gives 2300, elapsed once
                // the server epoch time reaches 2300.
                ulong remindAfterTimestamp = (userRating.timestamp) + _viralModel.rateReminderDuration;
                if (remindAfterTimestamp <= rightNow) {
                    return true;
                }
                return false;
            }
        }

        protected bool userHasRatedApp {
            get {
                UserRating userRating = _playerStats.userRating;
                // A rating counts only for the current client version: is_rated saved under
                // version 1.2 no longer stops the dialog once clientVersion is 1.3.
                if ((userRating != null) && userRating.is_rated && (userRating.app_version == _buildConfig.clientVersion)) {
                    return true;
                }

                return false;
            }
        }

        protected bool userHasSeenRateDialog {
            get {
                UserRating userRating = _playerStats.userRating;
                // Any stored UserRating counts, whatever its fields hold.
                if (userRating != null) {
                    return true;
                }

                return false;
            }
        }

        protected void openDialog() {
            DoYouLikeMeDialogView dialog = DisplayElementUtils.createView<DoYouLikeMeDialogView>("emptyView");

            // The setup name is replaced by DoYouLikeMeDialogView's own NAME.
            dialog.setup("DoYouLikeMeDialogView");
            _mainViewManager.dialogManager.openDialog(dialog, false, 0.85f);
        }

        protected void openRateThisAppDialog() {
            RateThisAppDialogView dialog = DisplayElementUtils.createView<RateThisAppDialogView>("emptyView");

            dialog.setup("RateThisAppDialogView");
            _mainViewManager.dialogManager.openDialog(dialog, false, 0.85f);
        }
    }
}
