/*
 * Displays the slider age picker dialog with accept, decline and three legal link buttons.
 * onInitialize wires each button to a named event, disables accept, and fixes the slider's travel
 * to 45 percent of the slider width on either side of the button's starting x. Dragging moves the
 * button by the pointer delta within those limits; both dragging and release convert the position
 * to an age from 0 to 100, show it in the label and raise NEW_AGE with the age and x for the
 * mediator. setSlider lets the mediator place the button and label directly.
 */
using calvetra.cascade.proto;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine.EventSystems;
using System.Collections.Generic;


namespace Slingshot.Game
{
    class AgeGatePopupView : UIDialogView, IViewBlocksAndroidBackButton
    {
        public new const string NAME = "AgeGatePopup";
        private const int MIN_AGE = 0;
        /// <summary>
        /// Full slider travel maps linearly onto 0 to this value in findAge.
        /// </summary>
        private const int MAX_AGE = 100;
        public const string ACCEPT_BUTTON_PRESS = "acceptButtonPress";
        public const string DECLINE_BUTTON_PRESS = "declineButtonPress";
        public const string PRIVACY_LINK_PRESS = "privacyLinkPress";
        public const string TERMS_LINK_PRESS = "termsLinkPress";
        public const string EULA_LINK_PRESS = "eulaLinkPress";
        public const string CLOSE_WEBVIEW = "closeWebView";
        public const string START_DRAG = "startDrag";
        public const string STOP_DRAG = "stopDrag";
        public const string NEW_AGE = "newAge";

        /// <summary>
        /// Computed once in onInitialize from the button's starting position; later drags are
        /// clamped to them.
        /// </summary>
        float _leftLimit;
        float _rightLimit;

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

        [Asset(parent = "element", name = "btnSlider")]
        public UISliderButton sliderBtn
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "ageLabel")]
        public TextView ageLabel
        {
            get;
            set;
        }

        [Asset(parent = "element", name = "componentSliderAge")]
        public IDisplayElement slider
        {
            get;
            set;
        }

        [Asset(parent="element",name="labelAgree")]
        public TextView agreeLabel
        {
            get;
            set;
        }

        [Asset(parent="element",name="labelSubtitle")]
        public TextView subtitle
        {
            get;
            set;
        }
		
        [Asset(library = "popupsUserFeedback", name = "PanelCoppa", pack = "popupsUserFeedback")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }
		
        protected override void onInitialize()
        {
            base.onInitialize();
            acceptBtn.setClickEvent(ACCEPT_BUTTON_PRESS);
            // Stays disabled until the mediator receives a NEW_AGE with an age above 0.
            acceptBtn.enabled = false;
            declineBtn.setClickEvent(DECLINE_BUTTON_PRESS);
            privacyLink.setClickEvent(PRIVACY_LINK_PRESS);
            termsLink.setClickEvent(TERMS_LINK_PRESS);		
            eulaLink.setClickEvent(EULA_LINK_PRESS);
            closeBtn.setClickEvent(CLOSE_WEBVIEW);
            sliderBtn.setPressEvent(START_DRAG);
            sliderBtn.setReleaseEvent(STOP_DRAG);
            sliderBtn.addListener(START_DRAG,startDrag);
            sliderBtn.addListener(STOP_DRAG,stopDrag);
            sliderBtn.dragAction = onDrag;
            // The close button is wired to an event but starts hidden.
            closeBtn.element.visible = false;
            agreeLabel.setSingleLine(false);
            subtitle.setSingleLine(false);
            privacyLink.SetAsLinkButton();
            termsLink.SetAsLinkButton();
            eulaLink.SetAsLinkButton();

            // For a slider width of 200 with the button at x 0, the limits are -90 and 90.
            _leftLimit=sliderBtn.element.x - slider.width * 0.45f;
            _rightLimit=sliderBtn.element.x + slider.width * 0.45f;
		
        }

        /// <summary>
        /// Sets position and label only; it neither clamps the position nor raises NEW_AGE.
        /// </summary>
        public void setSlider(int x, int value)
        {
            sliderBtn.element.x = x;
            ageLabel.text = value.ToString();
        }

        public void startDrag(IEvent e)
        {
        }

        public void stopDrag(IEvent e)
        {
            // Clamps the released button back inside the limits before reading the age.
            if ( sliderBtn.element.x < _leftLimit)
            {
                sliderBtn.element.x = _leftLimit;
            }
            if ( sliderBtn.element.x > _rightLimit)
            {
                sliderBtn.element.x = _rightLimit;
            }

            var age = findAge();
            ageLabel.text = age.ToString();

            var data = new Dictionary<string, object>();
            data.Add("age",age);
            data.Add("sliderX",sliderBtn.element.x);
            triggerEvent(NEW_AGE,data);

        }

        /// <summary>
        /// Scales the offset from the left limit by MAX_AGE over the travel and truncates. With
        /// limits -90 and 90, r is 100/180, so x 0 gives 50 and x 90 gives 100.
        /// </summary>
        private int findAge()
        {
            var r = MAX_AGE/(_rightLimit - _leftLimit);

            var mathematics = r*(sliderBtn.element.x - _leftLimit);

            var age = (int)mathematics;

            // Covers a button placed outside the limits, for example through setSlider.
            if (age < 0)
            {
                age = 0;
            }
            if (age > MAX_AGE)
            {
                age = MAX_AGE;
            }

            return age;
        }

        public void onDrag(PointerEventData data)
        {
            // If the button is outside the limits the move is skipped and the event below still
            // reports age 0.
            int setAge = 0;
            if (sliderBtn != null && sliderBtn.IsPointerDown)
            {
                if ( sliderBtn.element.x >= _leftLimit && sliderBtn.element.x <= _rightLimit)
                {
                    // Each drag step adds the pointer's horizontal delta and clamps the result to
                    // the limits.
                    sliderBtn.element.x = Mathf.Clamp(sliderBtn.element.x + data.delta.x, _leftLimit, _rightLimit);
                    setAge = findAge();
                    ageLabel.text = setAge.ToString();

                }

                // Raised on every drag step while the pointer is down, so the mediator updates the
                // model and the accept button as the slider moves.
                var dataAge = new Dictionary<string, object>();
                dataAge.Add("age",setAge);
                dataAge.Add("sliderX",sliderBtn.element.x);
                triggerEvent(NEW_AGE,dataAge);
            }
        }
    }
}
