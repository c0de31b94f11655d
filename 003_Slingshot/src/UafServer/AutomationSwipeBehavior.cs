namespace UafServer
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.EventSystems;

    /// <summary>
    /// A component added to the swipe target for a single swipe. It destroys itself once the swipe
    /// and the reply are done.
    /// </summary>
    public class AutomationSwipeBehavior : MonoBehaviour
    {
        public AutomationSwipeBehavior ()
        {
        }

        public void Swipe (AutomationSwipeRequest request, AutomationServerController controller, GameObject parentSwipeRect, PointerEventData pointerEventStartDrag, PointerEventData pointerEventEndDrag)
        {
            StartCoroutine(SwipeCoroutine(request, controller, parentSwipeRect, pointerEventStartDrag, pointerEventEndDrag));
        }

        //This function makes sure that the drag events get fired with delays in between
        private IEnumerator SwipeCoroutine(AutomationSwipeRequest request, AutomationServerController controller, GameObject parentSwipeRect, PointerEventData pointerEventStartDrag, PointerEventData pointerEventEndDrag)
        {
            Vector2 totalDiff = pointerEventEndDrag.position - pointerEventStartDrag.position;
            int numberOfDivisions = request.NumInterpolatedPointsToUse;
            float numberOfSecondsBetweenDragEvents = request.TimeDelayBetweenInterpolatedPointsInSeconds;

			// Points are spaced evenly and the last one lands on the end position. For example, a
			// start of (0,0), an end of (100,0) and 4 divisions give 25, 50, 75 and 100. A value
			// of 0 divides by zero.
			Vector2 stepDiff = totalDiff / numberOfDivisions;
			var intermediateDragPoints = new List<Vector2>();
			Vector2 stepVector = pointerEventStartDrag.position;
			for (int i = 0; i < numberOfDivisions; i++)
			{
				stepVector += stepDiff;
				intermediateDragPoints.Add(stepVector);
			}

            // A finger swipe presses before it drags and lifts before the drag ends, as Unity's input
            // module sends it; the project's slider knobs only follow a drag while pressed.
            ExecuteEvents.Execute(parentSwipeRect, pointerEventStartDrag, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(parentSwipeRect, pointerEventStartDrag, ExecuteEvents.beginDragHandler);
			// Each wait covers one or more frames, so the drag handlers see the events spread over
			// time.
			yield return new WaitForSeconds (numberOfSecondsBetweenDragEvents);

            foreach (Vector2 intermediateDragPoint in intermediateDragPoints)
            {
                var intermediatePointerEventDrag = new PointerEventData(EventSystem.current);
                intermediatePointerEventDrag.position = intermediateDragPoint;
                intermediatePointerEventDrag.delta = stepDiff;
                // pointerId -1 and the left button describe a left mouse pointer to the event
                // handlers.
                intermediatePointerEventDrag.pointerId = -1;
                intermediatePointerEventDrag.pointerDrag = parentSwipeRect;
                intermediatePointerEventDrag.button = PointerEventData.InputButton.Left;

                ExecuteEvents.Execute(parentSwipeRect, intermediatePointerEventDrag, ExecuteEvents.dragHandler);
                yield return new WaitForSeconds (numberOfSecondsBetweenDragEvents);
            }

            ExecuteEvents.Execute(parentSwipeRect, pointerEventEndDrag, ExecuteEvents.pointerUpHandler);
            ExecuteEvents.Execute(parentSwipeRect, pointerEventEndDrag, ExecuteEvents.endDragHandler);

            controller.HandleRequest (request);

            //This is done so that the swipe doesn't leave behind any stateful information
            //in the component that can result in another swipe having issues! This should make it so that
            //subsequent swipe commands never break!
            Object.Destroy (this);
        }   
    }
}
