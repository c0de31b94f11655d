/*
 * Turns a display element into a clickable button. Setup attaches a UIButtonListener whose pointer
 * callbacks lead into OnPointerClick, OnPointerDown and OnPointerUp. It also wraps an animated
 * element, which plays the state animations, and a text element, which becomes the label. A press
 * moves the button to DOWN and fires the press event. A release moves it to UP and fires the
 * release event. A click passes the enabled, interactive and global disableInput checks, updates
 * tab or toggle selection, and then queues the click event with a copy of its data. Event types,
 * their data and listeners are pushed down to child buttons. SetAs* read the element, so call them
 * once it is assigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Lanmefen.Logging;
using Lanmefen.Util;

namespace Slingshot.Display
{
	public class UIButton : UILayoutEntry
	{
        /// <summary>
        /// Static and read only by onButtonClick, so it blocks clicks on every UIButton at once
        /// while press and release handling still run.
        /// </summary>
        public static bool disableInput = false;

        private string _clickEventType;
        private Dictionary<string, object> _clickEventData;
        private bool _disableOnClick;
        private string _pressEventType;
        private Dictionary<string, object> _pressEventData;
        private string _releaseEventType;
        private Dictionary<string, object> _releaseEventData;
        /// <summary>
        /// Compared by reference with the UIButtonStates instances (UIButtonState does not override
        /// equality). The enabled property is derived from this field alone.
        /// </summary>
        private UIButtonState _state;
        private TextView _label;
        private IAnimatedDisplayElement _backingAnimatedElement;
        /// <summary>
        /// Assigned again in setup; the labelText setter hands it to callWhenInitialized, which is
        /// skipped while it is null.
        /// </summary>
        private CallWhenInitializedDelegate setLabelTextDelegate;
        /// <summary>
        /// Holds an enabled value set before the element exists; setup applies it as its last step.
        /// </summary>
        protected bool _startEnabled;

        private ButtonType buttonType;
        private UIButtonListener _buttonComponent;
        bool _selected;
        bool _isPointerDown;
        /// <summary>
        /// Meaningful only for TOGGLE buttons, holding UIToggleButtonState.ON or OFF; selected
        /// reads it instead of _selected for toggles.
        /// </summary>
        protected uint _toggleState;
        IDisplayElement _toggleOn;
        IDisplayElement _toggleOff;
        /// <summary>
        /// Invoked by UISliderButton.OnDrag; plain buttons never call it.
        /// </summary>
        public UnityAction<PointerEventData> dragAction;

        public UIButton()
        {
            setLabelTextDelegate = setLabelText;
            buttonType = ButtonType.REGULAR;
            _startEnabled = true;
        }

        public override void setup(string name = null, bool isInteractive = false)
        {
            // The isInteractive argument is not used; the base setup always receives true for a
            // button.
            base.setup(name, true);
            // Virtual, so a subclass can attach a different listener component before the animated
            // and text children are looked up.
            addRequiredElements();
            setLabelTextDelegate = setLabelText;

            //animated display action
            _backingAnimatedElement = _element as IAnimatedDisplayElement;
            // When the element itself is not animated, an animated descendant is used and wrapped
            // in a child view, so state animations still play.
            if (_backingAnimatedElement == null)
            {
                _backingAnimatedElement = _element.getChildElementByClass<IAnimatedDisplayElement>(true);
                if (_backingAnimatedElement != null)
                {
                    View view = DisplayElementUtils.createViewFromElement<View>(_backingAnimatedElement, null);
                    addChildView(view);
                }
            }

            // A text descendant becomes the label, forced to a single line; without one, labelText
            // reads as empty and label setters do nothing.
            ITextDisplayElement textElement = _element.getChildElementByClass<ITextDisplayElement>(true);
            if (textElement != null)
            {
                textElement.singleLine = true;
                _label = DisplayElementUtils.createViewFromElement<TextView>(textElement, null);
                addChildView(_label);
            }

            // _state is set to DISABLED before _startEnabled is applied. When that value is true,
            // changeState sees DISABLED to UP as a change and plays the "up" animation. When it is
            // false, changeState finds no change and nothing plays.
            _state = UIButtonStates.DISABLED;
            enabled = _startEnabled;
        }
        //width / height should be determined by the display element

        public void SetAsTabButton()
        {
            // Only the type and node name change; selection happens later, when a click runs
            // onValidClick.
            nodeName = "button tab";
            buttonType = ButtonType.TAB;
        }
        public void SetAsToggleButton()
        {
            nodeName = "button toggle";
            buttonType = ButtonType.TOGGLE;
            // changeToggleState sets visibility on both children without null checks, so the
            // element needs children with these names.
            _toggleOn = element.getChildElementByName("componentToggleOn", true);
            _toggleOff = element.getChildElementByName("componentToggleOff", true);
            // The state is forced to ON first so that the change to OFF passes the inequality
            // guard. The button then ends OFF, with the off child visible and node name "button
            // toggle off".
            _toggleState = UIToggleButtonState.ON;
            changeToggleState(UIToggleButtonState.OFF);
        }
        public void SetAsLinkButton()
        {
            nodeName = "urllink";   // used for styling!
            buttonType = ButtonType.LINK;
            // A link is made interactive and raycast-blocking on its own element. The single-line
            // flag reaches both the found label and an element that is itself a text element.
            _element.SetInteractability(true);
            _element.SetBlocksRaycast(true);
            labelTextSingleLine = true;
            ITextDisplayElement textElement = _element as ITextDisplayElement;
            if (textElement != null)
            {
                textElement.singleLine = true;
            }
        }

        public virtual void addRequiredElements()
        {
            // Components are added only when missing. Calling this again reuses the existing
            // listener and just points its actions at this button.
            if(element.displayObject.GetComponent<CanvasRenderer>()== null)
                element.addComponent<CanvasRenderer>();
            //create point click handler and apply to UI component 
            _buttonComponent = element.displayObject.GetComponent<UIButtonListener>();
            if(_buttonComponent == null)
				_buttonComponent = element.addComponent<UIButtonListener>();
            _buttonComponent.clickAction = OnPointerClick;
			_buttonComponent.pointerUpAction = OnPointerUp;
			_buttonComponent.pointerDownAction = OnPointerDown;
            nodeName = "button";
        }

        public override void addListener(string eventType, strange.extensions.dispatcher.eventdispatcher.api.EventCallback callback)
		{
			base.addListener(eventType, callback);
            
            // Walks the direct children only. Each child button repeats the walk, so buttons
            // nested under other buttons are reached, but a button under a non-button child is
            // not.
            foreach (Transform child in element.gameObject.transform)
            {
                DisplayElement e = child.gameObject.GetComponent<DisplayElement>();
                var v = e.view as UIButton;
                if(v!=null)
                {
                    v.addListener(eventType,callback);
                }
            }
        }

		public override void removeListener(string eventType, strange.extensions.dispatcher.eventdispatcher.api.EventCallback callback)
		{
			base.removeListener(eventType, callback);
			// After disposal only the base listener is removed; children are no longer visited.
			if(isDisposed || (element.gameObject == null))
				return;
            foreach (Transform child in element.gameObject.transform)
            {
                DisplayElement e = child.gameObject.GetComponent<DisplayElement>();
                var v = e.view as UIButton;
                if(v!=null)
                {
                    v.removeListener(eventType,callback);
                }
            }
        }
        

        /// <summary>
        /// The pointer data is not used; a click goes through onClick and onButtonClick like any
        /// other click.
        /// </summary>
        public void OnPointerClick(PointerEventData data)
        {
            if (_interactive)
            {
                onClick(null);
            }
        }

        public void OnPointerDown(PointerEventData data)
        {
            if(_interactive)
            {
                // The pointer-down flag is only tracked while interactive, so IsPointerDown keeps
                // its last value otherwise.
                _isPointerDown = true;
                onPressStart();
            }
        }

        public void OnPointerUp(PointerEventData data)
        {
            if (_interactive)
            {
                _isPointerDown = false;
                onPressEnd();
            }
        }

        public bool IsPointerDown
        {
            get {return _isPointerDown;}
        }

        /// <summary>
        /// The event argument is ignored; this runs the same checks as a pointer click.
        /// </summary>
        public void onClick(strange.extensions.dispatcher.eventdispatcher.api.IEvent event_)
        {
            if (_interactive)
                onButtonClick();
        }

        /// <summary>
        /// Ignores its argument and runs the release path (UP state and release event), not
        /// onPressStart.
        /// </summary>
        public void onPress(strange.extensions.dispatcher.eventdispatcher.api.IEvent event_)
        {
            if(_interactive)
                onPressEnd();
        }

        public void onButtonClick()
        {
            // onValidClick runs first, so a tab is already selected or a toggle already flipped
            // when the click event is queued. disableOnClick is applied last, after the event for
            // this click has been queued. Example: with disableOnClick set, one click sends the
            // event and moves _state to DISABLED, so the next click fails the enabled check.
            if(enabled && _interactive && !disableInput)
            {
                onValidClick();
                if(!String.IsNullOrEmpty(_clickEventType))
                {
                    // The data is copied when it has entries, so listeners get their own
                    // dictionary, kept after dispatch for listeners that read it a frame later;
                    // empty or missing data is sent as null. The event is raised later
                    // on the main thread, not during this call, and bubbles up to the views holding
                    // the button (their mediators listen there for the click types they set).
                    Loom.QueueOnMainThread(()=>triggerEvent(_clickEventType,copyOf(_clickEventData), true, false));

                }
				if(_disableOnClick)
					enabled = false;
			}
		}

        /// <summary>
        /// For toggles the value comes from the toggle state; for other types it is the stored
        /// flag, and only enabled tabs also switch between the SELECTED and UP states (a disabled
        /// tab stays DISABLED).
        /// </summary>
        public bool selected
        {
            get { return (buttonType == ButtonType.TOGGLE) ? _toggleState == UIToggleButtonState.ON : _selected; }
            set
            {
                if(buttonType == ButtonType.TOGGLE) 
                    changeToggleState(value ? UIToggleButtonState.ON : UIToggleButtonState.OFF);
                else
                {
                    if(buttonType == ButtonType.TAB && enabled)
                    {
                        if(value)
                            changeState(UIButtonStates.SELECTED);
                        else
                            changeState(UIButtonStates.UP);
                    }

                    _selected = value;
                }
            }
        }

        protected virtual void onValidClick()
        {
            // REGULAR and LINK buttons have no case here, so their clicks only send the event.
            // Example for a toggle: OFF gives selected false, the assignment sets true, and
            // changeToggleState moves it to ON.
            switch(buttonType)
            {
                case ButtonType.TAB:
                    selected = true;
                    break;
                case ButtonType.TOGGLE:
                    selected = !selected;
                    break;
            }
        }

        public uint toggleState {get{return _toggleState;}}
        public void changeToggleState(uint toggleState)
        {
            // A repeat of the current state does nothing. Any value other than ON or OFF is also
            // ignored, leaving state, node name and visibility as they were.
            if(_toggleState != toggleState)
            {
                if(toggleState == UIToggleButtonState.ON || toggleState == UIToggleButtonState.OFF)
                {
                    // The node name is built from the state being entered.
                    nodeName = ("button toggle %state%").Replace("%state%",(toggleState == UIToggleButtonState.ON) ? "on" : "off");

                    _toggleState = toggleState;

                    // Exactly one of the two children is visible after a change.
                    _toggleOn.visible = (toggleState == UIToggleButtonState.ON);
                    _toggleOff.visible = (toggleState == UIToggleButtonState.OFF);
                }
            }
        }

        public void onPressStart()
        {
            // The "press" sound plays on every accepted press. Unlike the click, the press event
            // is sent at once rather than queued for the main thread.
            if(enabled && _interactive)
            {
                changeState(UIButtonStates.DOWN);
                playSFX("press");
                if(!String.IsNullOrEmpty(_pressEventType))
				{
					// Bubbles up like the click, to the views whose mediators listen for it (the store row's buy button).
					triggerEvent(_pressEventType,copyOf(_pressEventData), true, false);
				}
            }
        }

        public void onPressEnd()
        {
            // Unlike onPressStart, this does not check _interactive.
            if(enabled)
            {
                // Unity's event system sends pointer-up before click. A tab therefore goes DOWN,
                // then UP, then SELECTED when its click runs onValidClick.
                changeState(UIButtonStates.UP);

                if(!String.IsNullOrEmpty(_releaseEventType))
                {
                    triggerEvent(_releaseEventType,copyOf(_releaseEventData), true, false);
                }
            }
        }


        /// <summary>The listeners' own copy of the data when it has entries (kept after dispatch); null otherwise.</summary>
        static Dictionary<string, object> copyOf(Dictionary<string, object> data)
        {
            return (data != null && data.Count > 0) ? new Dictionary<string, object>(data) : null;
        }

        /// <summary>
        /// Child buttons receive the same dictionary instance, so parent and children share one set
        /// of click data.
        /// </summary>
        public void setClickEvent(string type, Dictionary<string, object> data = null)
        {
            // The old dictionary is released, not cleared, so a caller or child button that still
            // holds it keeps its entries.
            if (_clickEventData != null)
            {
                _clickEventData = null;
            }
            _clickEventType = type;
            _clickEventData = data;
            // Click propagation walks display-element children through numChildren and
            // getChildElementAt, while press and release walk transform children.
            setClickEventForChildren(type, data);
        }

        void setClickEventForChildren(string type, Dictionary<string, object> data = null)
        {
            if(element != null)
            {
                for (int i = 0; i < element.numChildren; i++)
                {
                    UIButton btn = element.getChildElementAt(i).view as UIButton;
                    if (btn != null)
                    {
                        btn.setClickEvent(type, data);
                    }
                }
            }
        }

        public void setPressEvent(string type, Dictionary<string, object> data = null)
        {

            if (_pressEventData != null)
            {
                // Unlike setClickEvent, the old dictionary is emptied, so any caller or child
                // still holding that instance sees no entries.
                _pressEventData.Clear();
                _pressEventData = null;
            }
            _pressEventType = type;
            _pressEventData = data;
            setPressEventForChildren(type, data);
        }

        void setPressEventForChildren(string type, Dictionary<string, object> data = null)
        {
            if(isDisposed)
                return;
            
            foreach (Transform child in element.gameObject.transform)
            {
                DisplayElement e = child.gameObject.GetComponent<DisplayElement>();
                // Transforms without a DisplayElement, and elements whose view is not a button,
                // are skipped.
                if(e!=null)
                {
                    var v = e.view as UIButton;
                    if(v!=null)
                    {
                        v.setPressEvent(type, data);
                    }
                }
            }
        }

        public void setReleaseEvent(string type, Dictionary<string, object> data = null)
        {
            if (_releaseEventData != null)
            {
                _releaseEventData.Clear();
                _releaseEventData = null;
            }
            _releaseEventType = type;
            _releaseEventData = data;
            setReleaseEventForChildren(type, data);
        }

        void setReleaseEventForChildren(string type, Dictionary<string, object> data = null)
        {
            foreach (Transform child in element.gameObject.transform)
            {
                DisplayElement e = child.gameObject.GetComponent<DisplayElement>();
                if(e!=null)
                {
                    var v = e.view as UIButton;
                    if(v!=null)
                    {
                        v.setReleaseEvent(type, data);
                    }
                }
            }
        }

        public void clearClickEvent()
        {
            // A null type fails the IsNullOrEmpty check, so after clearing no event of this kind
            // is sent, and the data is dropped.
            setClickEvent(null);
        }

        public void clearPressEvent()
        {
            setPressEvent(null);
        }

        public void clearReleaseEvent()
        {
            setReleaseEvent(null);
        }

        public virtual bool enabled
        {
            
            get
            {
                // Every state other than DISABLED counts as enabled, including DOWN and SELECTED.
                return _state != UIButtonStates.DISABLED;
            }
            set
            {
                if(isElementAssigned(false))
                {
                    // Enabling always goes to UP. Example: a selected tab that is disabled and
                    // then enabled shows UP while selected still reads true.
                    changeState(value ? UIButtonStates.UP : UIButtonStates.DISABLED);
                }
                else
                {
                    // We don't have an element with an interactive yet, so
                    // we'll store the state to apply once intialization
                    // has finished.
                    _startEnabled=value;
                }
            }
        }

        public bool disableOnClick
        {
            set { _disableOnClick = value; }
            get { return _disableOnClick; }
        }

        public string labelText
        {
            get
            {
                if(_label != null)
                {
                    return _label.text;
                }
                return string.Empty;
            }
            set
            {
                // The value travels as the delegate's argument; setLabelText reads it back as
                // args[0].
                if (setLabelTextDelegate != null) callWhenInitialized(setLabelTextDelegate, value);
            }
        }

        protected void setLabelText(params object[] args)
        {
            // A null argument list or null first value is logged and leaves the label unchanged.
            if(args == null || args[0] == null)
            {
                Lanmefen.Logging.Logger.LogError(LogGroups.Display, "args is null!");
                return;
            }

            // ToString lets non-string values be shown. Without a label the value is dropped.
            string value = args[0].ToString();
            if (_label != null)
            {
                _label.text = value;
            }
        }

        public TextAnchor labelVAlign
        {
            set
            {
                if(_label!=null)
                {
                    _label.setVAlign(value);
                }
            }
        }

        public bool labelTextSingleLine
        {
            set
            {
                if(_label!=null)
                {
                    _label.setSingleLine(value);
                }
            }
        }

        public override float layoutHeight
        {
            get
            {
                // Layout size comes straight from the element, so it follows whatever the display
                // element reports.
                return _element.height;
            }
        }

        public override float layoutWidth
        {
            get
            {
                return _element.width;
            }
        }

        public override Point position
        {
            get
            {
                return new Point(_element.x, _element.y);
            }
        }

        public override void changePosition(Point position)
        {
            // Moves the element itself; no layout pass is involved.
            _element.x = position.x;
            _element.y = position.y;
        }

        public override Rect layoutBounds
        {
            get
            {
                if(_element != null)
                {
                    return _element.getBounds(_element);
                }
                // Without an element the bounds are an empty Rect, at zero with zero size.
                return new Rect();
            }
        }

        public string clickEventType
        {
            get
            {
                return _clickEventType;
            }
        }

        public string pressEventType
        {
            get
            {
                return _pressEventType;
            }
        }

        public string releaseEventType
        {
            get
            {
                return _releaseEventType;
            }
        }

        /// <summary>
        /// Changes the state of this button, provided there's an animation to handle the
        /// state given.
        /// </summary>
        public bool changeState(UIButtonState state)
        {
            // Returns false when nothing changed, so an animation already running for that state
            // is not restarted.
            if(_state==state) return false;

            // The state is recorded whether or not an animation exists; only playback depends on
            // finding one.
            _state = state;

            if(_backingAnimatedElement != null)
            {
                // The animation is looked up by the state's label, for example "down" for DOWN.
                if(_backingAnimatedElement.hasAnimation(state.label))
                {
                    _backingAnimatedElement.startAnimation(state.label, 0, null, 1f);
                }
            }
            return true;
        }

        public bool textLocalizationEnabled
		{
			set
			{
				if(_label != null)
				{
					_label.textLocalizationEnabled = value;
				}
			}
		}

        public override void Dispose(bool calledFromOnDestroy = false)
        {
            // Clearing the events also clears the press and release data dictionaries, including
            // ones shared with child buttons.
            setClickEvent(null);
            setPressEvent(null);
            setReleaseEvent(null);
            base.Dispose(calledFromOnDestroy);
        }
    }
}
