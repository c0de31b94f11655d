/*
 * Binds the push-notification confirmation dialog from the options pack, looking up the title text
 * and the Yes and No buttons under its element. On initialization each button gets a click event
 * name that TogglePNDialogMediator listens for.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.impl;
using Slingshot.Display;
using Slingshot.Game;

namespace Torlador.Game
{
    /// <summary>
    /// View for the push notification toggle confirmation dialog
    /// </summary>
    class TogglePNDialogView : UIDialogView, IViewBlocksAndroidBackButton
    {
        #region Event Constants
        public const String NAME = "TogglePNDialogView";
        public const String YES_BUTTON_HIT = "TogglePNDialogView_YesButtonHit";
        public const String NO_BUTTON_HIT = "TogglePNDialogView_NoButtonHit";
        #endregion


        #region UI Properties
        [Asset(parent = "element", name = "txtTitle")]
        public TextView titleText { get; set; }

        [Asset(parent = "element", name = "btnYes")]
        public UIButton yesBtn { get; set; }

        [Asset(parent = "element", name = "btnNo")]
        public UIButton noBtn { get; set; }

        /**
         * On Set
         */
        [Asset(library = "options", name = "PanelConfirmationNotification", pack = "options")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }
        #endregion

        override public void setup(string name = null, bool isFullScreen = false)
        {
            base.setup(name, isFullScreen);
        }


        override protected void onInitialize()
        {
            base.onInitialize();

            // Runs after base.onInitialize; these event strings must match the ones the mediator
            // subscribes to.
            yesBtn.setClickEvent(YES_BUTTON_HIT);
            noBtn.setClickEvent(NO_BUTTON_HIT);
        }
    }
}
