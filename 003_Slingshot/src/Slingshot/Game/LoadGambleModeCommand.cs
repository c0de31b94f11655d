/*
 * Opens the gamble dialog after a win. It reads the win amount from the event, fetches the gamble
 * config asynchronously, then configures and initializes the GambleModel and opens a GambleView
 * over the current screen. Nothing opens when the win amount is absent, unparsable or zero.
 */
using Slingshot.Display;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class LoadGambleModeCommand : BonusModeTransitionCommand
    {
        private const string GAMBLE_CONFIG = "gamble_config";

        private MainViewManager _mainViewManager;
        private GambleModel _gambleModel;
        private ConfigService _configService;
        private double _lastWin;

        public LoadGambleModeCommand(MainViewManager mainViewManager, GambleModel gambleModel, ConfigService configService)
        {
            _mainViewManager = mainViewManager;
            _gambleModel = gambleModel;
            _configService = configService;
        }

        public override void Execute()
        {
            var data = evt.data as Dictionary<string, object>;

            // _lastWin and gameInfo are updated only when "winAmount" is present. gameInfo keeps
            // the whole event dictionary, which GambleMediator later copies into the gamble data
            // it sends.
            if (data.ContainsKey("winAmount"))
            {
                double lastWin;
                // TryParse leaves 0 on failure, e.g. "abc" gives 0, which the check below treats
                // as no win.
                double.TryParse(data["winAmount"].ToString(), out lastWin);
                _lastWin = lastWin;

                _gambleModel.gameInfo = data;
            }

            if (_lastWin != 0)
            {
                // No failure callback is passed, and the dialog is opened only from
                // onConfigSuccess.
                _configService.getConfig(GAMBLE_CONFIG, typeof(GambleConfig), onConfigSuccess, null, false);
            }
        }

        private void onConfigSuccess(IEvent evt)
        {
            ConfigRequestState state = evt.data as ConfigRequestState;
            GambleConfig dataConfig = state.returnData as GambleConfig;

            // The config is assigned before initMode runs with the stored win.
            setConfig(dataConfig);
            initializeModel();

            GambleView gambleView = DisplayElementUtils.createView<GambleView>("gambleview");
            gambleView.setup("gambleview", true);

            _mainViewManager.currentScreenDialogManager.openDialog(gambleView, false, 0.85f);
        }

        private void initializeModel()
        {
            _gambleModel.initMode(_lastWin);
        }

        private void setConfig(GambleConfig gambleConfig)
        {
            _gambleModel.config = gambleConfig;
        }
    }
}
