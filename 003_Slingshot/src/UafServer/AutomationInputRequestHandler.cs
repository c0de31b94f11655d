using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UafServer {
    /// <summary>
    /// Resolves the target of an input request by name path and coordinates. It then dispatches to
    /// the NGUI handler or, when an EventSystem exists, to the Unity UI handler.
    /// </summary>
    internal class AutomationInputRequestHandler {
        internal static AutomationResponseContainer HandleInputRequest(AutomationInputRequest request, NguiInputHandler nguiInputHandler, UnityNativeGuiInputHandler unityNativeGuiInputHandler) {
            // The response type is always Tap, whatever the request type.
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.Tap));

            try {
                PointerEventData pointerEventData;
                GameObject g = FindGameObject(request, out pointerEventData);

                if (g == null) {
                    throw new Exception(string.Format("Unable to find game object '{0}' so unable to '{1}' it!", request.Name, request.GetRequestType().ToString()));
                }

                bool wasSuccessful = false;
                // NGUI takes precedence when present. With neither NGUI nor an EventSystem,
                // FindGameObject has already thrown, so this point is not reached.
                if (AutomationServer.IsNguiPresent) {
                    wasSuccessful = nguiInputHandler(g);
                } else if (EventSystem.current != null) {
                    wasSuccessful = unityNativeGuiInputHandler(g, pointerEventData);
                }

                // The coordinates in the Fail text are the raw request values, not the converted
                // screen point.
                response.ResponseMessage.TextResponseMessage = wasSuccessful ? "Pass" : string.Format("Fail - Game object named '{0}' was found at input coordinates ({1}, {2}) but the game object didn't have the appropriate input callbacks provided so providing input on that game object had no effect!", request.Name, request.X, request.Y);
            } catch (Exception e) {
                response.ResponseMessage.TextResponseMessage = string.Format("Fail - Failed to {0} game object! Exception info: {1}", request.GetRequestType().ToString(), e);
            }

            return response;
        }

        /// <summary>
        /// Overload for callers that need only the object and not the pointer event.
        /// </summary>
        internal static GameObject FindGameObject(AutomationInputRequest request) {
            PointerEventData pointerEventData;
            return FindGameObject(request, out pointerEventData);
        }

        /// <summary>
        /// Per-axis tolerance for NGUI matches, in the units of transform.position. Both x and y
        /// must fall within 0.4, so 10.3 matches 10.0 but 10.5 does not.
        /// </summary>
        private const double TOLERANCE = 0.4;

        private static GameObject FindGameObject(AutomationInputRequest request, out PointerEventData pointerEvent) {
            GameObject g = null;
            pointerEvent = null;
            // bool.Parse accepts only "true" or "false" (case-insensitive). A malformed flag or
            // count throws here before any search, and the caller reports it as Fail.
            Vector2 requestedPoint = ComputeRequestedPoint(request.X, request.Y, bool.Parse(request.ShouldConvertFromWorldCoordinates));
            int maxNumberOfRetries = Convert.ToInt32(request.MaxNumberOfRetries);
            int timeBetweenRetriesInMilliSeconds = Convert.ToInt32(request.TimeBetweenRetriesInMilliseconds);

            string requestedGameObjectName = request.Name;
            List<GameObject> gameObjectsMatchingRequestName = new List<GameObject>();
            // Stops at the first attempt that finds any match and sleeps after every empty
            // attempt. For example, 3 retries at 100 ms allow up to 3 searches and 300 ms of
            // waiting. With zero retries no search runs.
            for (int i = 0; i < maxNumberOfRetries && gameObjectsMatchingRequestName.Count == 0; i++) {
                gameObjectsMatchingRequestName = ComputeGameObjectsMatchingName(requestedGameObjectName);

                if (gameObjectsMatchingRequestName.Count == 0) {
                    Debug.Log(string.Format("No game object found matching the name '{0}'. Trying again in {1} milliseconds (and this was attempt {2} out of {3})...", requestedGameObjectName, timeBetweenRetriesInMilliSeconds, i + 1, maxNumberOfRetries));
                    Thread.Sleep(timeBetweenRetriesInMilliSeconds);
                }
            }

            // NGUI matching compares raw X and Y against transform positions. The converted point
            // is used only on the Unity UI path.
            if (AutomationServer.IsNguiPresent) {
                g = FindGameObjectForNguiSystem(gameObjectsMatchingRequestName, request.X, request.Y);
            } else if (EventSystem.current != null) {
                g = FindGameObjectForUnityNativeGuiSystem(gameObjectsMatchingRequestName, requestedGameObjectName, requestedPoint, request, out pointerEvent);
            } else {
                throw new Exception(string.Format("Unsupported UI system detected! Cannot perform the {0} request!", request.GetRequestType().ToString()));
            }

            return g;
        }

        /// <summary>
        /// Request coordinates are taken as screen coordinates unless conversion is requested, in
        /// which case Camera.main projects them. z is dropped.
        /// </summary>
        private static Vector2 ComputeRequestedPoint(float requestedXCoord, float requestedYCoord, bool shouldConvertFromWorldCoordinates) {
            Vector3 requestPosition = new Vector3(requestedXCoord, requestedYCoord, 0);
            Vector3 convertedWorldPosition = requestPosition;
            if (shouldConvertFromWorldCoordinates) {
                convertedWorldPosition = Camera.main.WorldToScreenPoint(requestPosition);
            }

            return new Vector2(convertedWorldPosition.x, convertedWorldPosition.y);
        }

        private static List<GameObject> ComputeGameObjectsMatchingName(string requestedGameObjectPath) {
            List<GameObject> gameObjectsMatchingRequestName = new List<GameObject>();
            // Matching is a character suffix of the full path, not whole segments, so "OK" also
            // matches "Canvas/BackOK". Only active objects are searched.
            foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[]) {
                string gameObjectPath = GetGameObjectPath(g.transform);
                if (gameObjectPath.EndsWith(requestedGameObjectPath)) {
                    gameObjectsMatchingRequestName.Add(g);
                }
            }

            return gameObjectsMatchingRequestName;
        }

        /// <summary>
        /// The first active match within TOLERANCE on both axes wins. List order decides, not
        /// distance.
        /// </summary>
        private static GameObject FindGameObjectForNguiSystem(List<GameObject> gameObjectsMatchingRequestName, float requestedXCoord, float requestedYCoord) {
            GameObject g = null;
            foreach (GameObject gameObjectMatchingRequestName in gameObjectsMatchingRequestName) {
                if (gameObjectMatchingRequestName.activeInHierarchy) {
                    if (Math.Abs(gameObjectMatchingRequestName.transform.position.x - requestedXCoord) < TOLERANCE) {
                        if (Math.Abs(gameObjectMatchingRequestName.transform.position.y - requestedYCoord) < TOLERANCE) {
                            g = gameObjectMatchingRequestName;
                            // take the first game object in the list
                            break;
                        }
                    }
                }
            }

            return g;
        }

        /// <summary>
        /// Order of preference for the result:
        /// </summary>
        private static GameObject FindGameObjectForUnityNativeGuiSystem(List<GameObject> gameObjectsMatchingRequestName, string requestedGameObjectPath, Vector2 requestedPoint, AutomationInputRequest request, out PointerEventData pointerEventData) {
            GameObject g = null;

            pointerEventData = CreatePointerEventDataFromPoint(requestedPoint);
            g = HandleSingleNonButtonGameObjectTapInputRequest(gameObjectsMatchingRequestName, request.GetRequestType());

            if (g == null) {
                List<RaycastResult> raycastResultList = PerformRaycast(pointerEventData);
                // There is no break, so when several hits match, the last one in raycast order is
                // kept.
                foreach (RaycastResult r in raycastResultList) {
                    string gameObjectPath = GetGameObjectPath(r.gameObject.transform);
                    if (gameObjectPath.EndsWith(requestedGameObjectPath)) {
                        g = r.gameObject;
                    }
                }

                if (g == null) {
                    if (gameObjectsMatchingRequestName.Count == 1) {
                        g = gameObjectsMatchingRequestName[0];
                    } else if (gameObjectsMatchingRequestName.Count > 1) {
                        g = FindClosestGameObject(gameObjectsMatchingRequestName, requestedPoint.x, requestedPoint.y);
                    }
                }
            }

            return g;
        }

        private static PointerEventData CreatePointerEventDataFromPoint(Vector2 point) {
            // pointerId -1 is the left mouse button in Unity UI. pressPosition equals position, so
            // the event is a press with no drag.
            return new PointerEventData(EventSystem.current) { position = point, pointerId = -1, pressPosition = point };
        }

        private static GameObject HandleSingleNonButtonGameObjectTapInputRequest(List<GameObject> gameObjectsMatchingRequestName, AutomationRequestType automationRequestType) {
            // Only Tap takes this shortcut. A Button, or more than one match, goes through the
            // raycast so that the point decides.
            if (gameObjectsMatchingRequestName.Count == 1 && gameObjectsMatchingRequestName[0].GetComponent<UnityEngine.UI.Button>() == null && automationRequestType == AutomationRequestType.Tap) {
                return gameObjectsMatchingRequestName[0];
            }

            return null;
        }

        private static List<RaycastResult> PerformRaycast(PointerEventData pointerEventData) {
            List<RaycastResult> raycastResultList = new List<RaycastResult>();
            EventSystem.current.RaycastAll(pointerEventData, raycastResultList);
            return raycastResultList;
        }

        /// <summary>
        /// Straight-line distance in screen space: an object at (100, 200) is 5 away from the point
        /// (103, 204). Strict less-than keeps the earlier object when distances are equal.
        /// </summary>
        private static GameObject FindClosestGameObject(List<GameObject> gameObjectsMatchingRequestName, float requestedXCoord, float requestedYCoord) {
            GameObject closestGameObject = null;
            float closestDistance = float.MaxValue;
            foreach (GameObject g in gameObjectsMatchingRequestName) {
                string parentRenderMode = AutomationGameObjectUtils.GetParentRenderMode(g);
                Vector2 screenSpaceCoords = AutomationGameObjectUtils.GetScreenSpaceGameObjectCoords(g, parentRenderMode);
                float distance = Mathf.Sqrt(Mathf.Pow(screenSpaceCoords.x - requestedXCoord, 2) + Mathf.Pow(screenSpaceCoords.y - requestedYCoord, 2));
                if (distance < closestDistance) {
                    closestGameObject = g;
                    closestDistance = distance;
                }
            }

            return closestGameObject;
        }

        /// <summary>
        /// Walks up to the root, so Leaf under Child under Root gives "Root/Child/Leaf".
        /// </summary>
        private static string GetGameObjectPath(Transform transform) {
            string path = transform.name;
            while (transform.parent != null) {
                transform = transform.parent;
                path = transform.name + "/" + path;
            }

            return path;
        }
    }
}
