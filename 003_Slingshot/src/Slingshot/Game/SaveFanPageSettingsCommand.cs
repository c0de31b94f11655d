/*
 * Records Facebook fan page settings for the US region on ViralModel and stamps reminderTimestamp
 * with the current server time. LikeOnFacebookDialogMediator dispatches this command on each
 * showing. ShowLikeOnFacebookDialogCommand adds likeReminderDuration to this timestamp to decide
 * when to remind.
 */
using Slingshot.Rest;

using strange.extensions.command.impl;

using slong = System.Int64;

namespace Slingshot.Game {
    public class SaveFanPageSettingsCommand : EventCommand {
        private ViralModel _viralModel;

        public SaveFanPageSettingsCommand(ViralModel viralModel) {
            _viralModel = viralModel;
        }

        public override void Execute() {
            calvetra.cascade.config.viral.FanPageSettings fanPageSettings = new calvetra.cascade.config.viral.FanPageSettings();

            fanPageSettings.region = calvetra.cascade.config.viral.Region.US;
            fanPageSettings.network = calvetra.cascade.config.viral.Network.FACEBOOK;
            fanPageSettings.reminderTimestamp = (ulong)ServerTime.Instance.getTime();

            _viralModel.updateFanPageSettings(fanPageSettings);
        }
    }   
}
