/*
 * Adds drag events to the button listener, forwarding each drag to dragAction when one is
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Slingshot.Display
{
	public class UISliderButtonListener : UIButtonListener, IDragHandler
	{
		public UnityEngine.Events.UnityAction<PointerEventData> dragAction;
		
        public void OnDrag(PointerEventData data)
        {
            if (dragAction != null) 
            {
				dragAction(data);
            }
        }
	}
}
