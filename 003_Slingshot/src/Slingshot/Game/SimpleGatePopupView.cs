/*
 * Displays the terms-only gate dialog with accept, decline and three legal link buttons, each
 * wired in onInitialize to a named event the mediator listens for. A flag set true on
 * initialization makes close raise DECLINE_AGE_GATE before the dialog closes, so any close counts
 * as a decline unless the mediator clears the flag first, as it does on accept.
 */
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace Slingshot.Game
{
    class SimpleGatePopupView : UIDialogView
    {
        /// <summary>
        /// Holds the same NAME value as AgeGatePopupView.
        /// </summary>
        public new const string NAME = "AgeGatePopup";
        public const string ACCEPT_BUTTON_PRESS = "acceptButtonPress";
        public const string DECLINE_BUTTON_PRESS = "declineButtonPress";
        public const string PRIVACY_LINK_PRESS = "privacyLinkPress";
        public const string TERMS_LINK_PRESS = "termsLinkPress";
        public const string EULA_LINK_PRESS = "eulaLinkPress";
        public const string CLOSE_WEBVIEW = "closeWebView";
        public const string DECLINE_AGE_GATE = "declineAgeGate";

        /// <summary>
        /// While true, close raises DECLINE_AGE_GATE; the mediator sets it false only on accept.
        /// </summary>
        private bool _dispatchDeclineAgeGateEvent;
        
        [Asset(parent = "element", name = "btnAccept")]
        public UIButton acceptBtn
        {
            get;
            set;
        }
        
        [Asset(parent = "element", name = "btnDecline")]
        public UIButton declineBtn
        {
            get;
            set;
        }
        
        [Asset(parent = "element", name = "labelLink1")]
        public UIButton privacyLink
        {
            get;
            set;
        }
        
        [Asset(parent = "element", name = "labelLink2")]
        public UIButton termsLink
        {
            get;
            set;
        }
        
        [Asset(parent = "element", name = "labelLink3")]
        public UIButton eulaLink
        {
            get;
            set;
        }
        
        [Asset(parent = "element", name = "btnClose")]
        public UIButton closeBtn
        {
            get;
            set;
        }
        
        [Asset(library = "popupsUserFeedback", name = "ScreenCoppaNoGate", pack = "popupsUserFeedback")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        public override void setup(string name = null, bool isFullScreen = false)
        {
            base.setup(name, isFullScreen);            
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            acceptBtn.setClickEvent(ACCEPT_BUTTON_PRESS);
            declineBtn.setClickEvent(DECLINE_BUTTON_PRESS);
            privacyLink.setClickEvent(PRIVACY_LINK_PRESS);
            termsLink.setClickEvent(TERMS_LINK_PRESS);		
            eulaLink.setClickEvent(EULA_LINK_PRESS);
            closeBtn.setClickEvent(CLOSE_WEBVIEW);
            // The close button is wired to an event but starts hidden.
            closeBtn.element.visible = false;
            // Defaults to true so a close that does not come through accept is reported as a
            // decline.
            _dispatchDeclineAgeGateEvent = true;
            privacyLink.SetAsLinkButton();	
            termsLink.SetAsLinkButton();
            eulaLink.SetAsLinkButton();
        }

        /// <summary>
        /// The decline event is raised before base.close, so its listeners run before the dialog
        /// closes.
        /// </summary>
        public override void close()
        {
            if (_dispatchDeclineAgeGateEvent)
            {
                triggerEvent(DECLINE_AGE_GATE,null);
            }
            base.close();
        }

        /// <summary>
        /// Write-only; the mediator sets it just before calling close to choose whether close
        /// reports a decline.
        /// </summary>
        public bool dispatchDeclineAgeGateEvent
        {
            set
            {
                _dispatchDeclineAgeGateEvent = value;
            }
        }
        
    }
}
