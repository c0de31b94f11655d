/*
 * Decides whether to show the like-on-Facebook dialog. Nothing opens unless the Facebook service
 * reports a login. A forceOpen flag in the event opens the dialog at once. Otherwise an alarm
 * later checks that the like_on_facebook flag is unseen and that the fan page reminder delay has
 * passed. The reminder clock is the timestamp SaveFanPageSettingsCommand writes each time the
 * dialog registers.
 */
using calvetra.cascade.config.viral;
using Slingshot.Display;

using Slingshot.Core;
using Slingshot.Social;
using strange.extensions.command.impl;
using System.Collections.Generic;
using Slingshot.Rest;

namespace Slingshot.Game {
    public class ShowLikeOnFacebookDialogCommand : EventCommand {
        private ViralModel _viralModel;
        private IFacebookService _facebookService;
        private MainViewManager _mainViewManager;

        /// <summary>
        /// Stays false unless the event carries a forceOpen value that parses as true.
        /// </summary>
        private bool _forceOpen;

        public ShowLikeOnFacebookDialogCommand(ViralModel model, IFacebookService facebookService, MainViewManager mainViewManager) {
            _viralModel = model;
            _facebookService = facebookService;
            _mainViewManager = mainViewManager;
        }


        [Inject]
        public PlayerStatsModel playerStatsModel { get; set; }

        public override void Execute() {
            ViralEvent viralEvt = evt as ViralEvent;

            if (viralEvt.Data != null) {
                Dictionary<string, object> data = viralEvt.Data as Dictionary<string, object>;
                if (data.ContainsKey("forceOpen")) {
                    bool _forceOpenAsBool;
                    bool.TryParse(data["forceOpen"].ToString(), out _forceOpenAsBool);
                    _forceOpen = _forceOpenAsBool;
                }
            }

            // The login check comes after forceOpen is read, so even a forced open is dropped when
            // logged out.
            if (!_facebookService.isLoggedIn) {
                return;
            }

            if(_forceOpen) {
                openDialog();
            }
            else {
                TimerPlus.startAlarm(1500f, onGetLikesComplete);
            }
        }

        public void onGetLikesComplete() {
            if (!playerStatsModel.firstTimeFlagModel.hasSeenById("like_on_facebook") && hasReminderDurationElapsed) {
                openDialog();
            }
        }


        private bool hasReminderDurationElapsed {
            get {
                FanPageSettings fanPage = _viralModel.getFanPageSettings(Network.FACEBOOK);
                // Missing settings or a missing reminder timestamp count as not elapsed, so the
                // timed path waits until fan page settings with a timestamp exist.
                if (fanPage == null || fanPage.reminderTimestampSpecified == false) {
                    return false;
                }

                ulong rightNow = (ulong)ServerTime.Instance.getTime();
                // Example: timestamp 1000 and a duration of 500 give 1500, so the dialog is due
                // once the server time reaches 1500.
                ulong remindAfterTimestamp = (fanPage.reminderTimestamp) + _viralModel.likeReminderDuration;
                if (remindAfterTimestamp <= rightNow) {
                    return true;
                }
                return false;
            }
        }

        private void openDialog() {
            LikeOnFacebookDialogView dialog = DisplayElementUtils.createView<LikeOnFacebookDialogView>("emptyView");

            dialog.setup("LikeOnFacebookDialogView");
            _mainViewManager.dialogManager.openDialog(dialog, false, 0.85f);
        }
    }
}
