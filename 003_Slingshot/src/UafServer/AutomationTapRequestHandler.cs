/*
 * Simulates a tap through AutomationInputRequestHandler, which is given one callback for NGUI and
 * one for Unity's built-in UI and returns the response container.
 */
namespace UafServer
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class AutomationTapRequestHandler
    {
        public AutomationTapRequestHandler()
        {
        }

        public AutomationResponseContainer HandleRequest(AutomationTapRequest request)
        {
			return AutomationInputRequestHandler.HandleInputRequest(request, NguiInputTapHandler, UnityNativeGuiTapInputHandler);
        }

        public bool NguiInputTapHandler(GameObject gameObject)
        {
            //Simulate a tap!
            gameObject.SendMessage("OnClick");
            return true;
        }

		public bool UnityNativeGuiTapInputHandler(GameObject gameObject, BaseEventData baseEventData)
		{
			// All three events fire in press, release, click order whatever the earlier results
			// were; the tap counts as handled if any of them found a handler.
			bool pointerDown = ExecuteEvents.Execute(gameObject, baseEventData, ExecuteEvents.pointerDownHandler);
			bool pointerUp = ExecuteEvents.Execute(gameObject, baseEventData, ExecuteEvents.pointerUpHandler);
			bool pointerClick = ExecuteEvents.Execute(gameObject, baseEventData, ExecuteEvents.pointerClickHandler);

			return (pointerDown || pointerUp || pointerClick);
		}
    }
}
