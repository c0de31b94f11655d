/*
 * Opens the tournament-ended dialog for a slot id and entry model taken from the event. If there
 * is no current screen view yet, it waits for one, and then waits for that view's dialog manager.
 * Control can pass through up to two callbacks, so the dialog may open long after Execute returns.
 * Once the dialog is open, it dispatches an event that disables touches on the tournament popup.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using strange.extensions.injector.api;

namespace Slingshot.Game
{
    public class ShowTournamentEndedDialogCommand : EventCommand
    {
        MainViewManager _mainViewManager;
        string _slotId;
        TournamentEntryModel _entryModel;

        public ShowTournamentEndedDialogCommand(MainViewManager mainViewManager)
        {
            _mainViewManager = mainViewManager;
        }

        public override void Execute()
        {
            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            Dictionary<string, object> evtParams = evt.data as Dictionary<string,object>;

            // A missing key leaves the field null, and that null is passed on to
            // setupTournamentEndedView.
            if(evtParams.ContainsKey("slotId"))
            {
                _slotId = evtParams["slotId"] as String;
            }

            if(evtParams.ContainsKey("entryModel"))
            {
                _entryModel = evtParams["entryModel"] as TournamentEntryModel;
            }

            if (_mainViewManager.currentScreenView == null)
            {
                // AddOnce runs the handler a single time, at the next view assignment.
                _mainViewManager.currentViewAssigned.AddOnce(onScreenViewAssigned);
            }
            else
            {
                onScreenViewAssigned();
            }

        }

        private void onScreenViewAssigned()
        {
            if (_mainViewManager.currentScreenView.dialogManager == null)
            {
                // Unlike AddOnce above, AddListener stays registered until
                // onScreenViewDialogManagerAssigned removes it.
                _mainViewManager.currentScreenView.screenViewCreatedSignal.AddListener(onScreenViewDialogManagerAssigned);
            }
            else
            {
                onScreenViewDialogManagerAssigned();
            }
        }

        private void onScreenViewDialogManagerAssigned()
        {
            TournamentEndedDialogView tournamentsPopUp = DisplayElementUtils.createView<TournamentEndedDialogView>("emptyView");
            tournamentsPopUp.setupTournamentEndedView(_slotId, _entryModel);

            _mainViewManager.currentScreenView.dialogManager.openDialog(tournamentsPopUp, false, 0.85f);
            dispatcher.Dispatch("TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_DISABLE");

            // On the direct path the listener was never added, so this removal changes nothing; on
            // the deferred path it stops later screenViewCreatedSignal dispatches from opening the
            // dialog again.
            _mainViewManager.currentScreenView.screenViewCreatedSignal.RemoveListener(onScreenViewDialogManagerAssigned);
        }
    }
}
