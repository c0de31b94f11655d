/*
 * Debug commands, each bound to a debug event, that read an optional value parameter, change a
 * player model and record the change through the save delta helper. A missing value is parsed as
 * "0", and an unparseable one also gives 0 because TryParse writes 0 on failure.
 * DebugAddXPCommand.Execute is a template: it records the save change, calls the overridable
 * determineXpValue and adjustXp, then flushes. DebugLevelUpXpCommand therefore only supplies a
 * different amount and routes it through a progression event.
 */
using System.Collections.Generic;
using System.Linq;
using Slingshot.Save;
using strange.extensions.command.impl;
using UnityEngine;

namespace Slingshot.Game {

    public class DebugAddCoinsCommand : EventCommand {
        private SaveDeltaHelper _saveDataHelper;
        private BasePlayerModel _basePlayerModel;

        public DebugAddCoinsCommand(SaveDeltaHelper saveDeltaHelper, BasePlayerModel basePlayerModel) {
            this._saveDataHelper = saveDeltaHelper;
            this._basePlayerModel = basePlayerModel;
        }

        public override void Execute() {
            var debugEvent = evt.data as DebugEvent;
            var debugParams = new Dictionary<string, object>(debugEvent.Params);

            int value;
            // Any object under value is parsed from its ToString text, so the string "250" and the
            // int 250 both give 250.
            int.TryParse(debugParams.ContainsKey("value") ? debugParams["value"].ToString() : "0", out value);

            _basePlayerModel.coins += value;

            // The delta is begun with the same amount and batched, but not flushed here, unlike
            // the XP and unlock commands.
            _saveDataHelper.beginDebugGiveCoinsChange(value);
            _saveDataHelper.batchChange();
        }
    }

    public class DebugAddDiamondsCommand : EventCommand {
        private SaveDeltaHelper _saveDataHelper;
        private BasePlayerModel _basePlayerModel;

        public DebugAddDiamondsCommand(SaveDeltaHelper saveDeltaHelper, BasePlayerModel basePlayerModel) {
            this._saveDataHelper = saveDeltaHelper;
            this._basePlayerModel = basePlayerModel;
        }

        public override void Execute() {
            var debugEvent = evt.data as DebugEvent;
            var debugParams = new Dictionary<string, object>(debugEvent.Params);

            int value;
            int.TryParse(debugParams.ContainsKey("value") ? debugParams["value"].ToString() : "0", out value);

            _basePlayerModel.diamonds += (ulong)value;

            _saveDataHelper.beginDebugGiveDiamondsChange(value);
            _saveDataHelper.batchChange();
        }
    }

    public class DebugAddXPCommand : EventCommand {
        private SaveDeltaHelper _saveDataHelper;
        private PlayerStatsModel _playerStatsModel;

        /// <summary>
        /// Filled in Execute and read by determineXpValue, so determineXpValue can only run after
        /// Execute has set it.
        /// </summary>
        protected Dictionary<string, object> dict;

        public DebugAddXPCommand(SaveDeltaHelper saveDeltaHelper, PlayerStatsModel playerStatsModel) {
            this._saveDataHelper = saveDeltaHelper;
            this._playerStatsModel = playerStatsModel;
        }

        #region implemented abstract members of EventCommand

        public override void Execute() {
            var debugEvent = evt.data as DebugEvent;
            // An event without DebugEvent data yields an empty dictionary and so an award of 0.
            dict = debugEvent != null ? new Dictionary<string, object>(debugEvent.Params) : new Dictionary<string, object>();

            var value = determineXpValue();

            // The delta is recorded from the computed amount, not from the model after adjustXp,
            // so an overriding adjustXp must award that same amount.
            _saveDataHelper.beginDebugGiveXpChange((int)value);
            _saveDataHelper.batchChange();
            adjustXp(value);
            _saveDataHelper.flush();
        }

        #endregion

        protected virtual ulong determineXpValue() {
            long value;
            long.TryParse(dict.ContainsKey("value") ? dict["value"].ToString() : "0", out value);

            return (ulong)value;
        }

        protected virtual void adjustXp(ulong value) {
            _playerStatsModel.xp.points += value;
        }
    }

    public class DebugLevelUpXpCommand : DebugAddXPCommand {
        float _xpToAward;

        SaveDeltaHelper _saveDataHelper;
        PlayerStatsModel _playerStatsModel;
        CascadeConfigModel _configModel;

        public DebugLevelUpXpCommand(SaveDeltaHelper saveDeltaHelper, CascadeConfigModel configModel, PlayerStatsModel playerStatsModel)
            : base(saveDeltaHelper, playerStatsModel) {
            var xpModel = playerStatsModel.xp;
            // The award is fixed at construction as the current level's xpToNextLevel minus
            // current points: 1000 needed with 750 earned gives 250.
            _xpToAward = configModel.getXPLevelConfig((int)xpModel.level).xpToNextLevel - xpModel.points;
        }

        #region implemented abstract members of EventCommand

        protected override ulong determineXpValue() {
            // A player already past the threshold gives a negative difference, which is clamped to
            // 0.
            return (ulong)Mathf.Max(_xpToAward, 0f);
        }

        protected override void adjustXp(ulong value) {
            var data = new Dictionary<string, object>();
            data.Add("points", value);
            // Rather than adding points directly, it dispatches the XP-earned progression event
            // with the amount under points, leaving level handling to its listeners.
            dispatcher.Dispatch("ProgressionEvent_XPEarned", new ProgressionEvent("ProgressionEvent_XPEarned", data));
        }

        #endregion
    }

    /// <summary>
    /// Unlocks a suite to the player.
    /// </summary>
    public class DebugUnlockSuiteCommand : EventCommand {
        private uint _xpLevelToAward;

        private SaveDeltaHelper _saveDataHelper;
        private PlayerStatsModel _playerStatsModel;

        Dictionary<string, object> dict;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Slingshot.Game.DebugUnlockSuiteCommand"/> class.
        /// </summary>
        /// <param name="saveDeltaHelper">Save delta helper.</param>
        /// <param name="configModel">Config model.</param>
        /// <param name="playerStatsModel">Player stats model.</param>
        public DebugUnlockSuiteCommand(SaveDeltaHelper saveDeltaHelper, CascadeConfigModel configModel, PlayerStatsModel playerStatsModel) {
            _saveDataHelper = saveDeltaHelper;
            _playerStatsModel = playerStatsModel;
        }

        /// <summary>
        /// Parses the target level from value, records a level-up save change, then dispatches the
        /// leveled-up event and a forced save.
        /// </summary>
        public override void Execute() {
            var debugEvent = evt.data as DebugEvent;
            dict = new Dictionary<string, object>(debugEvent.Params);

            uint.TryParse(dict.ContainsKey("value") ? dict["value"].ToString() : "0", out _xpLevelToAward);

            var value = determineXpLevelValue();

            // A fresh XPModel carries the target level with the player's current points, so the
            // saved change moves the level but keeps points.
            XPModel model = new XPModel();
            model.level = _xpLevelToAward;
            model.points = _playerStatsModel.xp.points;

            _saveDataHelper.beginLevelUpChange(model, 0, 0);
            _saveDataHelper.batchChange();
            adjustXp(value);
            _saveDataHelper.flush();
        }

        private uint determineXpLevelValue() {
            return (uint)Mathf.Max(_xpLevelToAward , 0f);
        }

        private void adjustXp(uint value) {
            var data = new Dictionary<string, object>();
            data.Add("level", _xpLevelToAward);
            dispatcher.Dispatch("ProgressionEvent_LeveledUp", new ProgressionEvent("ProgressionEvent_LeveledUp", data));

            // How we do this forces a synchronous save.
            dispatcher.Dispatch(DebugEvent.FORCE_SERVER_SAVE);
        }
    }

    /// <summary>
    /// Flushes local save changes through the save service; DebugUnlockSuiteCommand reaches it by
    /// dispatching FORCE_SERVER_SAVE.
    /// </summary>
    public class ForceServerSaveDebugCommand : EventCommand {
        private SaveService _saveService;

        public ForceServerSaveDebugCommand(SaveService saveService) {
            this._saveService = saveService;
        }

        public override void Execute() {
            _saveService.flushLocalChanges ();
        }
    }
}
