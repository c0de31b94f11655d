using System;
using System.Collections.Generic;
using Slingshot.Display;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Triggered via menu button to open the tournaments dialog
    /// Receives an event type of TournamentsContextEvent_CreateTournamentsDialog that will instantiate
    /// and setup the view when the menu button has been pressed.
    ///
    /// Receives an event type of TournamentsContextEvent_OpenTournamentsDialog after the view has already
    /// been instantiated.  This means the tournaments view already exists and just needs to be shown.
    /// </summary>
    public class ShowTournamentsDialogCommand : EventCommand
    {
        private MainViewManager _mainViewManager;
        /// <summary>
        /// Static, so the view outlives each command instance and is reused by every later open
        /// event.
        /// </summary>
        private static TournamentsView _tournamentsView = null;

        private string evtType = string.Empty;
        private string _slotId;
        private int _tab;
        private string _tournamentId;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="mainViewManager">Manages the display of popups</param>
        public ShowTournamentsDialogCommand(MainViewManager mainViewManager)
        {
            _mainViewManager = mainViewManager;
        }

        override public void Execute()
        {
            ShowTournamentsDialog();
        }

        private void ShowTournamentsDialog()
        {

            // The global HUD is disabled before the dialog opens, for both event types.
            _mainViewManager.screenRootEventHandler.triggerEvent("globalHudDisable", null, false, true);
            evtType = this.evt.type as String;
            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            Dictionary<string, object> slotIdAndTab = evt.data as Dictionary<string, object>;

            if (slotIdAndTab.ContainsKey("slotId"))
            {
                _slotId = slotIdAndTab["slotId"] as String;
            }

            if (slotIdAndTab.ContainsKey("tab"))
            {
                // An unboxing cast; the "tab" value must be a boxed int.
                _tab = (int)slotIdAndTab["tab"];
            }

            if (slotIdAndTab.ContainsKey("tournamentId"))
            {
                _tournamentId = slotIdAndTab["tournamentId"] as String;
            }

            //(Re)instantiate the view if the CreateTournamentsDialog is hit or the view hasn't been created yet.
            if (evtType.Equals("TournamentsContextEvent_CreateTournamentsDialog") || _tournamentsView == null)
            {
                // Only creates when absent, so a Create event with an existing view reuses it
                // rather than rebuilding it.
                if (_tournamentsView == null)
                {
                    //create the popup view
                    _tournamentsView = DisplayElementUtils.createView<TournamentsView>("emptyView");
                    _tournamentsView.setupTournamentsView(_slotId, _tab, _tournamentId);

                    // Create alone only builds the view; onTournamentsViewReady opens it only for
                    // an Open event.
                    _tournamentsView.callWhenInitialized(onTournamentsViewReady);

                    //This forces my "Loading" overlay to show when the outer loading overlay is disappears.
                    //Open dialog also shows a loading overlay, if my loading overlay isn't displaying when that happens, the
                    //effect looks like a flash.
                    LoadingOverlay.show(0.7f);
                }
                
            }

            // Open with an existing view; a view just created above opens from onTournamentsViewReady.
            else if (evtType.Equals("TournamentsContextEvent_OpenTournamentsDialog"))
            {
                if (_tournamentsView.isReady)
                {
                    reInitializeAndOpenTournaments();
                }
                else
                {
                    // Deferred so generalLaunchInit runs only after the view has initialized.
                    _tournamentsView.callWhenInitialized(onTournamentsViewReady);
                }


            }

            // Always hidden at the end, whether or not the dialog has opened yet.
            LoadingOverlay.hide();
        }

        private void onTournamentsViewReady(params object[] args)
        {
            if (evtType.Equals("TournamentsContextEvent_OpenTournamentsDialog"))
            {
                reInitializeAndOpenTournaments();
            }
        }

        /// <summary>
        /// Pushes the latest slot, tab and tournament id into the view before every open, since the
        /// view is reused.
        /// </summary>
        private void reInitializeAndOpenTournaments()
        {   
            _tournamentsView.generalLaunchInit(_slotId, _tab, _tournamentId);
            _mainViewManager.dialogManager.openDialog(_tournamentsView, false, 0.85f);
        }
    }
}
