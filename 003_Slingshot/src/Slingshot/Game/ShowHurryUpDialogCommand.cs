/*
 * Creates the hurry-up dialog view, sets it up and opens it through the dialog manager with the
 * same dialog arguments as the bonus upsell; it reads nothing from the triggering event.
 */
using strange.extensions.command.impl;

using Slingshot.Display;
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class ShowHurryUpDialogCommand : EventCommand
    {
        MainViewManager _mainViewManager;
        Dictionary<string, object> _data;

        public ShowHurryUpDialogCommand(MainViewManager mainViewManager)
        {
            _mainViewManager = mainViewManager;
        }

        public override void Execute()
        {
            HurryUpDialogView bonusUpsellView = DisplayElementUtils.createView<HurryUpDialogView>("emptyView");
            bonusUpsellView.setup("HurryUpUpsellView");
            _mainViewManager.dialogManager.openDialog(bonusUpsellView, false, 0.85F);
        }
    }
}
