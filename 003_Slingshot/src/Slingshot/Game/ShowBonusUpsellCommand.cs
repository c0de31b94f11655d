/*
 * Handles a request to show the bonus upsell. It reads cost, type, picker_level, library and mode
 * from the event's data dictionary and copies them into BonusUpsellModel, then creates, sets up
 * and opens the dialog. Absent keys keep the defaults: cost 10, diamonds, level 0 and empty
 * strings.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class ShowBonusUpsellCommand : EventCommand
    {
        MainViewManager _mainViewManager;
        BonusUpsellModel _model;
        
        private uint _level;

        private uint _cost = 10;
        private string _type = BonusUpsellView.DIAMONDS_TYPE;

        private string _mode = string.Empty;
        private string _assetLibrary = string.Empty;

        public ShowBonusUpsellCommand(MainViewManager mainViewManager, BonusUpsellModel model)
        {
            _mainViewManager = mainViewManager;
            _model = model;
        }

        public override void Execute()
        {
            Dictionary<string, object> upsellData = evt.data as Dictionary<string, object>;

            if (upsellData.ContainsKey("cost"))
            {
                uint cost;
                // TryParse leaves 0 on failure, so a cost such as "ten" becomes 0 rather than
                // keeping the default 10.
                uint.TryParse(upsellData["cost"].ToString(), out cost);
                _cost = cost;
            }
            if (upsellData.ContainsKey("type"))
            {
                _type = upsellData["type"].ToString();
            }

			if (upsellData.ContainsKey("picker_level")) 
			{
				uint pickerLevel;
				uint.TryParse (upsellData ["picker_level"].ToString (), out pickerLevel);
				_level = pickerLevel;
			}

            if (upsellData.ContainsKey("library"))
            {
                _assetLibrary = upsellData["library"].ToString();
            }

			if (upsellData.ContainsKey("mode")) 
			{
				_mode = upsellData["mode"].ToString();
			}

            // The model is filled before the view exists because the mediator reads it once the
            // view has initialized.
            _model.retryCost = _cost;
            _model.retryCostType = _type;
			_model.pickerLevel = _level;
			_model.mode = _mode;
            BonusUpsellView bonusUpsellView = DisplayElementUtils.createView<BonusUpsellView>("emptyView");
            // setLibrary comes before setup so the asset references are in place when the view
            // loads.
            bonusUpsellView.setLibrary(_assetLibrary);
            bonusUpsellView.setup("BonusUpsellViewDialogObject");
            _mainViewManager.dialogManager.openDialog(bonusUpsellView, false, 0.85F);
        }
    }
}
