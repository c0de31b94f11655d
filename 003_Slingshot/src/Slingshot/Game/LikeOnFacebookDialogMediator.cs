/*
 * Wires the like-on-Facebook dialog. Registering it records fan page settings, and the close
 * button only closes the dialog. The like button closes it, marks the like_on_facebook first-time
 * flag as seen in the player stats and the save delta, then opens the fan page.
 */
using Slingshot.Save;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game {
    public class LikeOnFacebookDialogMediator : EventMediator {
        [Inject]
        public LikeOnFacebookDialogView _dialogView { get; set; }

        [Inject]
        public FirstTimeConfigModel firstTimeConfigModel { get; set; }

        [Inject]
        public PlayerStatsModel playerStatsModel { get; set; }

        [Inject]
        public SaveDeltaHelper saveDeltaHelper { get; set; }

        public override void OnRegister() {
            base.OnRegister();
            _dialogView.closeButton.addListener(LikeOnFacebookDialogView.CLOSE_BUTTON_PRESSED, onCloseButtonPressed);
            _dialogView.likeButton.addListener(LikeOnFacebookDialogView.LIKE_BUTTON_PRESSED, onLikeButtonPressed);
            // SaveFanPageSettingsCommand stamps the reminder timestamp with the current server
            // time, so each showing restarts the wait that ShowLikeOnFacebookDialogCommand checks.
            dispatcher.Dispatch("ViralEvent_SaveFanPageSettings");
        }

        private void onCloseButtonPressed(IEvent event_) {
            _dialogView.close();
        }

        private void onLikeButtonPressed(IEvent event_) {
            _dialogView.close();
            uint seenFlag = firstTimeConfigModel.getConfigMapping("like_on_facebook");
            // Once this flag is seen, ShowLikeOnFacebookDialogCommand stops opening the dialog on
            // its timed path; closing without liking leaves the flag unset.
            playerStatsModel.firstTimeFlagModel.setSeenFlag(seenFlag, true);
            saveDeltaHelper.beginFirstTimeSeenChange(new uint[] { seenFlag });
            saveDeltaHelper.batchChange();
            dispatcher.Dispatch("ViralEvent_OpenFacebookFanPage");
        }
    }
}
