/*
 * Saves the player's rating state from a ViralEvent's dictionary. It reuses or creates the
 * UserRating on PlayerStatsModel and applies the optional isRated and isLiked keys. It always
 * stamps the current client version and server time. It then starts a user rating change in
 * SaveDeltaHelper, stores the rating, and batches and flushes it. ShowRateThisAppDialogCommand
 * later compares the stored version and timestamp.
 */
using calvetra.cascade.proto;

using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Save;

using strange.extensions.command.impl;

using System.Collections.Generic;

namespace Slingshot.Game {
    public class SaveUserRatingChangeCommand : EventCommand {
        private PlayerStatsModel _playerStats;
        private BuildConfigModel _buildConfig;
        private SaveDeltaHelper _saveHelper;
        private Dictionary<string, object> _data;

        public SaveUserRatingChangeCommand(PlayerStatsModel playerStatsModel, BuildConfigModel buildConfig, SaveDeltaHelper saveHelper) {
            _playerStats = playerStatsModel;
            _buildConfig = buildConfig;
            _saveHelper = saveHelper;
        }

        public override void Execute() {
            ViralEvent viralEvt = evt as ViralEvent;
            _data = viralEvt.Data as Dictionary<string, object>;
            UserRating userRating = _playerStats.userRating;

            if (userRating == null) {
                userRating = new UserRating();
            }

            bool isRated = false;

            if (_data.ContainsKey("isRated")) {
                // Values are read through ToString, so both a bool and a string such as "true"
                // work; anything TryParse rejects yields false.
                bool.TryParse(_data["isRated"].ToString(), out isRated);
                userRating.is_rated = isRated;
            }

            // Stamped on every save, even when neither key is present, which restarts the rate
            // reminder and ties is_rated to this client version.
            userRating.app_version = _buildConfig.clientVersion;
            userRating.timestamp = (ulong)ServerTime.Instance.GetServerEpochTime();

            if (_data.ContainsKey("isLiked")) {
                bool.TryParse(_data["isLiked"].ToString(), out isRated);
                userRating.is_liked = isRated;
                // Only a call with hasLikedorDisliked true records is_liked.
                _saveHelper.beginUserRatingChange(userRating.is_rated, userRating.app_version, userRating.timestamp, true, userRating.is_liked);
            }
            else {
                // Without an isLiked key, the change is started with both like arguments false.
                _saveHelper.beginUserRatingChange(userRating.is_rated, userRating.app_version, userRating.timestamp, false, false);
            }

            // The rating is stored on the model before the change is batched and flushed.
            _playerStats.userRating = userRating;
            _saveHelper.batchChange();
            _saveHelper.flush();
        }
    }
}
