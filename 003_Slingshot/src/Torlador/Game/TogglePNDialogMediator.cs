/*
 * Runs a yes/no dialog that flips the device's push-notification setting through UAirship. Once
 * the view is initialized, the mediator wires both buttons, sets the title from the current push
 * state and listens for the Android back button until OnRemove. Yes toggles push and mirrors the
 * new value into OptionsModel.pushNotes, while No and back leave it unchanged. Every path then
 * dispatches the resulting state for the options toggle button and closes the dialog.
 */
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.impl;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;


namespace Torlador.Game
{
    class TogglePNDialogMediator : EventMediator
    {
        #region Properties
        [Inject]
        public TogglePNDialogView _view { get; set; }

        [Inject]
        public OptionsModel _optionsModel {get;set;}
        #endregion
        
        public override void OnRegister()
        {
            base.OnRegister();
            _view.callWhenInitialized(setupComponentsAndDispatch);
        }

        private void setupComponentsAndDispatch(params object[] args)
        {
            _view.yesBtn.addListener(TogglePNDialogView.YES_BUTTON_HIT, onYesButtonPressed);
            _view.noBtn.addListener(TogglePNDialogView.NO_BUTTON_HIT, onNoButtonPressed);

            // Check current state of push notifications and apply localization accordingly
            if (UAirship.IsPushEnabled())
            {
                // The title key names the state Yes leads to: with push on, the text for turning
                // it off is shown.
                _view.titleText.text = TextLocalizer.current.getText("title_notification_disabled");
            }
            else
            {
                _view.titleText.text = TextLocalizer.current.getText("title_notification_enabled");
            }

            // listener for android back button 
            dispatcher.AddListener("GameEvent_BACK_BUTTON", OnAndroidBackButtonPressed);
        }

        private void onYesButtonPressed(IEvent e)
        {
            // Toggle push notification state accordingly
            if (UAirship.IsPushEnabled())
            {
                UAirship.DisablePush();
                _optionsModel.pushNotes = false;
            }
            else
            {
                UAirship.EnablePush();
                _optionsModel.pushNotes = true;
            }

            disptachNotificationBtnState();
            _view.close();
        }

        private void onNoButtonPressed(IEvent e)
        {
            disptachNotificationBtnState();
            _view.close();
        }

        private void disptachNotificationBtnState()
        {
            var parameters = new Dictionary<string, object>();
            // Push state is read after any toggle, so ON or OFF reflects what Yes just applied, or
            // the unchanged setting for No.
            UInt32 btnState = (UAirship.IsPushEnabled()) ? UIToggleButtonState.ON : UIToggleButtonState.OFF;
            parameters.Add("notificationBtnState", btnState);

            dispatcher.Dispatch("OptionsEvents_setPushNotesOption", new DataEvent("OptionsEvents_setPushNotesOption", false, parameters));
        }

        // Remove listener for android back button 
        public override void OnRemove()
        {
            dispatcher.RemoveListener("GameEvent_BACK_BUTTON", OnAndroidBackButtonPressed);
            base.OnRemove();
        }

        private void OnAndroidBackButtonPressed(IEvent e)
        {
            // Back acts exactly like No.
            onNoButtonPressed(e);
        }
    }
}
