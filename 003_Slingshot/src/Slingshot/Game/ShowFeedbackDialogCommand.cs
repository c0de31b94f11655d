/*
 * Creates a FeedbackDialogView from the "emptyView" template, sets it up and opens it in front
 * through MainViewManager's dialog manager; DoYouLikeMeDialogMediator requests it after a no
 * press.
 */
using Slingshot.Display;

using strange.extensions.command.impl;

namespace Slingshot.Game {
    public class ShowFeedbackDialogCommand : EventCommand {
        private MainViewManager _mainViewManager;

        public ShowFeedbackDialogCommand(MainViewManager mainViewManager) {
            _mainViewManager = mainViewManager;
        }

        public override void Execute() {
            FeedbackDialogView dialog = DisplayElementUtils.createView<FeedbackDialogView>("emptyView");

            dialog.setup("FeedbackDialogView");
            _mainViewManager.dialogManager.openDialogInFront(dialog, false, 0.85f);
        }
    }
}
