/*
 * Handles a reward request. The event data must be a non-empty string-to-string dictionary of
 * rewards; otherwise an error is logged and REWARD_PLAYER_COMPLETE is dispatched with false. Valid
 * data creates a RewardPopupView, initializes it with the rewards and opens it through
 * openDialogInBack.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Display;
using Lanmefen.Logging;
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class RewardPlayerCommand : EventCommand
    {
        public RewardPlayerCommand() : base()
        {
        }

        [Inject]
        public MainViewManager mainViewManager { get; set; }

        public override void Execute()
        {
            // The as cast yields null for any other data type, so a wrong type takes the same
            // error path as a missing payload.
            Dictionary<string, string> payload = evt.data as Dictionary<string, string>;
            if(payload == null || payload.Count == 0)
            {
                Logger.LogError(LogGroups.Gameplay, "Rewards cannot be null or zero");
                dispatcher.Dispatch(RewardEvents.REWARD_PLAYER_COMPLETE, false);
                return;
            }

            RewardPopupView view = DisplayElementUtils.createView<RewardPopupView>("RewardPopupView");
            view.init(payload);
            mainViewManager.dialogManager.openDialogInBack(view);
        }

    }
}
