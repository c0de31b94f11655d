using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Slingshot.Assets;
using Slingshot.Display;

namespace Slingshot.Game
{

    /// <summary>
    /// A horizontal slider whose thumb button moves within 45% of the element width on either side
    /// of its starting x. Dragging moves the thumb, recomputes a 0..100 value and triggers
    /// NEW_VALUE with "value" and "sliderX". Releasing the button triggers the same event. setup
    /// has to run before events fire, because it builds the NEW_VALUE name from the view's name.
    /// onInitialize wires the button's press and release events and drag callback to this view.
    /// </summary>
    internal class SlotsSlider : UIView
    {
        // constructor
        public SlotsSlider()
        { 
        }

        // configuration
        public string START_DRAG = "SlotsSliderView_startDrag";
        public string STOP_DRAG = "SlotsSliderView_stopDrag";
        public string UPDATE_SLIDER = "SlotsSliderView_updateSlider";
        /// <summary>
        /// Stays null until setup assigns it.
        /// </summary>
        public string NEW_VALUE;
        /// <summary>
        /// Together with MIN_VALUE, this bounds what findValue returns.
        /// </summary>
        public int MAX_VALUE = 100;
        public int MIN_VALUE = 0;
        /// <summary>
        /// Both limits are set once in onInitialize, from the thumb's x at that moment.
        /// </summary>
        private float _leftLimit;
        private float _rightLimit;
        private float _width;
        [Asset(parent = "element", name = "btnSlider")]
        public UISliderButton sliderBtn;

        // member variables        
        private int _value;

        [Asset(library = "options", name = "_Components_ComponentSlider", pack = "options")]
        public override DisplayElement element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }

        public virtual void setup(bool isInteractive = false, String name = null)
        {
            NEW_VALUE = "SlotsSliderView_newValue_" + name;
            base.setup(name, isInteractive);
        }


        protected override void onInitialize()
        {
            base.onInitialize();
            _width = _element.width;
            // For example, a width of 200 and a thumb at x 0 give limits of -90 and 90.
            _leftLimit = sliderBtn.element.x + (float)(- 0.45 * _element.width);
            _rightLimit = sliderBtn.element.x + (float)(0.45 * _element.width);

            // pass events from button to local
            sliderBtn.setPressEvent(START_DRAG);
            sliderBtn.setReleaseEvent(STOP_DRAG);

            // listen to events on button
            sliderBtn.addListener(START_DRAG, startDrag);
            sliderBtn.addListener(STOP_DRAG, stopDrag);            

            // listen for drags on the button
            sliderBtn.dragAction = this.onDrag;
        }

        /// <summary>
        /// Sets x and value independently. The next drag or release recomputes value from x.
        /// </summary>
        public void setSlider(int x, int value)
        {
            sliderBtn.element.x = x;
            _value = value;
        }

        public void startDrag(strange.extensions.dispatcher.eventdispatcher.api.IEvent e)
        {
        }

        /// <summary>
        /// Reports the value on release, including when the thumb did not move.
        /// </summary>
        public void stopDrag(strange.extensions.dispatcher.eventdispatcher.api.IEvent e)
        {
			_value = findValue();
            var evtParams = new Dictionary<string, object>();
            evtParams.Add("value", _value);
            evtParams.Add("sliderX", sliderBtn.element.x);
            triggerEvent(NEW_VALUE, evtParams);
        }

        /// <summary>
        /// With limits -90..90: x 0 gives 100/180*90 = 50, x 90 gives 100, and x -89 gives 0.55,
        /// which truncates to 0.
        /// </summary>
        int findValue()
        {
            // Maps the thumb x into 0..100 over the limit span (its offset from the left limit), as
            // OptionsDialogMediator.setSlidersToVolume places it, and then clamps it.
            float valueDivisor = 100/(_rightLimit - _leftLimit) * (sliderBtn.element.x - _leftLimit);
			// The int cast truncates toward zero, so 99.9 becomes 99.
			int value = (int)(valueDivisor); 
			
			// The clamp matters when setSlider has placed the thumb outside the limits.
			if (value < MIN_VALUE)
				value = MIN_VALUE;
			
			if (value > MAX_VALUE)
				value = MAX_VALUE;
			
			return value;
		}

		public int value
		{
			get
			{
				return _value;
			}
		}
		
		public float leftLimit
		{
			get
			{
				return _leftLimit;
			}
		}
		
		public float rightLimit
		{
			get
			{
				return _rightLimit;
			}
		}

		public float width
		{
			get
			{
				return _width;
			}
		}

        public void onDrag(PointerEventData data)
        {
            // Drags arriving before the view is ready are ignored.
            if(isReady)
            {
                if (sliderBtn.IsPointerDown)
                {
                    // Moves by the pointer's horizontal delta, kept within the limits. From x 80
                    // with delta 20 and limits ±90, the thumb goes to 90.
                    var newX = Mathf.Clamp(sliderBtn.element.x + data.delta.x, _leftLimit, _rightLimit);
                    sliderBtn.element.x = newX;

                    _value = findValue();
                    var evtParams = new Dictionary<string, object>();
                    evtParams.Add("value", _value);
                    evtParams.Add("sliderX", sliderBtn.element.x);
                    triggerEvent(NEW_VALUE, evtParams);
                }
            }
        }
    }
}
