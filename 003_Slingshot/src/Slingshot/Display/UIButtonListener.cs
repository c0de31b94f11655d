/*
 * Unity component that receives pointer click, up and down events from the event system and
 * forwards each one to the matching action field. A button sets these actions after adding the
 * component. An event whose action is unassigned is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Slingshot.Display
{
	public class UIButtonListener : MonoBehaviour, IPointerClickHandler, IPointerUpHandler, IPointerDownHandler
	{
		public UnityEngine.Events.UnityAction<PointerEventData> clickAction;
		public UnityEngine.Events.UnityAction<PointerEventData> pointerUpAction;
		public UnityEngine.Events.UnityAction<PointerEventData> pointerDownAction;
        
        public void OnPointerClick(PointerEventData data)
        {
            if (clickAction != null) 
            {
				clickAction(data);
            }
        }
        
        public void OnPointerUp(PointerEventData data)
        {
            if (pointerUpAction != null) 
            {
				pointerUpAction(data);
            }
        }
        
        public void OnPointerDown(PointerEventData data)
        {
            if (pointerDownAction != null) 
            {
				pointerDownAction(data);
            }
        }
    }
}
