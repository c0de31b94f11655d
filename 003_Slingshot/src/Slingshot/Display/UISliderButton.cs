/*
 * A button that also reports drags. It swaps the base listener for a UISliderButtonListener, which
 * adds a drag callback. OnDrag passes each drag to the button's public dragAction while the button
 * is interactive. Clicks and presses still follow the UIButton path.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Lanmefen.Logging;
using Lanmefen.Util;

namespace Slingshot.Display
{
	public class UISliderButton : UIButton
	{
        private UISliderButtonListener _buttonComponent;

        public UISliderButton()
        {
        }

        public override void addRequiredElements()
        {
            if(element.displayObject.GetComponent<CanvasRenderer>()== null)
                element.addComponent<CanvasRenderer>();
            //create point click handler and apply to UI component 
            _buttonComponent = element.displayObject.GetComponent<UISliderButtonListener>();
            if(_buttonComponent == null)
				_buttonComponent = element.addComponent<UISliderButtonListener>();
            _buttonComponent.clickAction = OnPointerClick;
			_buttonComponent.pointerUpAction = OnPointerUp;
			_buttonComponent.pointerDownAction = OnPointerDown;
			_buttonComponent.dragAction = OnDrag;
            nodeName = "button";
        }

        public void OnDrag(PointerEventData data)
        {
            // Drags check only _interactive, not enabled, and do nothing while dragAction is
            // unassigned.
            if (_interactive )
            {
                if (dragAction != null)
                    dragAction(data);
            }
        }
    }
}
