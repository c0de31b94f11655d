/*
 * Opens the download or the locked dialog for a slot from a dictionary carried by the event. Only
 * the presence of "SlotState_isDownloadable" or "SlotState_isLocked" matters. The downloadable key
 * is checked first, so data holding both opens the download dialog, and data with neither opens
 * nothing. Null or non-dictionary data is logged as an error.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class SlotCommonDialogPopUpCommand : EventCommand
    {
        MainViewManager _mainViewManager;
        public SlotCommonDialogPopUpCommand(MainViewManager mainViewManager)
        {
            _mainViewManager = mainViewManager;
        }
        public override void Execute()
        {
            var data = evt.data as Dictionary<string, object>;

            if (data == null)
            {
                Logger.LogError(LogGroups.Gameplay, "Invalid parameters for InfoDialogPopUpCommand.");
                return;
            }

            if(data.ContainsKey("SlotState_isDownloadable"))
            {
                // If either dialog already has an instance, no second dialog is opened.
                if (SlotDownloadDialogView.isInstanceAvailable || SlotLockedDialogView.isInstanceAvailable)
                    return;
                
                SlotDownloadDialogView dialogContainer = DisplayElementUtils.createView<SlotDownloadDialogView>("SlotDownloadDialogView");
                // The whole event dictionary is passed to the dialog's setup.
                dialogContainer.setup(data, false);
                
                _mainViewManager.dialogManager.openDialog(dialogContainer);  
            }
            else if(data.ContainsKey("SlotState_isLocked"))
            {
                if (SlotDownloadDialogView.isInstanceAvailable || SlotLockedDialogView.isInstanceAvailable)
                    return;

                SlotLockedDialogView dialogContainer = DisplayElementUtils.createView<SlotLockedDialogView>("SlotLockedDialogView");
                dialogContainer.setup(data, false);

                _mainViewManager.dialogManager.openDialog(dialogContainer);
            }
        }
    }
}
