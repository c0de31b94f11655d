/*
 * Starts a swipe on the object an input request names. StartSwipe stores the request and
 * controller in fields, then hands two callbacks to
 * AutomationInputRequestHandler.HandleInputRequest. The Unity UI callback reads those fields,
 * builds start and end pointer events, and attaches an AutomationSwipeBehavior. That behavior
 * plays the drag over later frames and then answers through the controller. The NGUI callback
 * always returns false. Because the callbacks read the fields, StartSwipe must set them before
 * HandleInputRequest runs.
 */
namespace UafServer
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class AutomationSwipeRequestHandler
    {
        private AutomationSwipeRequest mAutomationSwipeRequest;
        private AutomationServerController mAutomationServerController;

        public AutomationSwipeRequestHandler()
        {
        }

        public void StartSwipe(AutomationSwipeRequest request, AutomationServerController controller)
        {
            mAutomationSwipeRequest = request;
            mAutomationServerController = controller;

            AutomationInputRequestHandler.HandleInputRequest(request, NguiInputSwipeHandler, UnityNativeGuiSwipeInputHandler);
        }

        public bool NguiInputSwipeHandler(GameObject gameObject)
        {
            return false;
        }

        public bool UnityNativeGuiSwipeInputHandler(GameObject gameObject, BaseEventData baseEventData)
        {
            var startPosition = new Vector2 (mAutomationSwipeRequest.StartX, mAutomationSwipeRequest.StartY);
            var stopPosition = new Vector2 (mAutomationSwipeRequest.EndX, mAutomationSwipeRequest.EndY);
            Vector2 totalDiff = startPosition - stopPosition;

            var pointerEventStartDrag = new PointerEventData(EventSystem.current);
            pointerEventStartDrag.position = startPosition;
            // An id of -1 is the one Unity's pointer input module uses for the left mouse button.
            pointerEventStartDrag.pointerId = -1;
            pointerEventStartDrag.pointerDrag = gameObject;
            pointerEventStartDrag.button = PointerEventData.InputButton.Left;

            var pointerEventEndDrag = new PointerEventData(EventSystem.current);
            pointerEventEndDrag.position = stopPosition;
            pointerEventEndDrag.pointerId = -1;
            pointerEventEndDrag.pointerDrag = gameObject;
            pointerEventEndDrag.delta = totalDiff;
            pointerEventEndDrag.button = PointerEventData.InputButton.Left;

            // A new component is added for each swipe, and AutomationSwipeBehavior destroys itself
            // when done, so each swipe runs in its own coroutine.
            AutomationSwipeBehavior swipeBehavior = gameObject.AddComponent<AutomationSwipeBehavior>();
            swipeBehavior.Swipe(mAutomationSwipeRequest, mAutomationServerController, gameObject, pointerEventStartDrag, pointerEventEndDrag);

            return true;
        }

        /// <summary>
        /// Builds a Swipe response whose text is the given string, "Pass" by default.
        /// </summary>
        public AutomationResponseContainer HandleRequest(AutomationSwipeRequest request, string response = "Pass")
        {
            var responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.Swipe));
            responseContainer.ResponseMessage.TextResponseMessage = response;

            return responseContainer;
        }
    }
}
