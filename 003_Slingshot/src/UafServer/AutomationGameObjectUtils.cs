using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace UafServer {
    /// <summary>
    /// Scene search helpers. The name filter lives in static fields shared by every entry point, so
    /// each public method must set both fields before calling GetGameObjectsImpl.
    /// </summary>
    public class AutomationGameObjectUtils {
        private static bool mShouldCheckGameObjectName = false;
        private static string mGameObjectNameToFind = string.Empty;
        private static ArrayList mGameObjects;

        /// <summary>
        /// True when the object has at least one component of any type from UIComponentList. The
        /// first match is enough.
        /// </summary>
        public static bool IsGuiElement(GameObject g) {
            bool isGuiElement = false;
            foreach (Type type in UIComponentList()) {
                Component[] components = g.GetComponents(type);
                if (components != null && components.Length > 0) {
                    isGuiElement = true;
                    break;
                }
            }
            return isGuiElement;
        }

        /// <summary>
        /// Clears the name filter so that every object reached from an active root is returned.
        /// </summary>
        public static ArrayList GetGameObjects() {
            mShouldCheckGameObjectName = false;
            mGameObjectNameToFind = string.Empty;
            return GetGameObjectsImpl();
        }

        /// <summary>
        /// The name must match exactly. An object is kept only when it has an enabled Button and is
        /// active in the hierarchy.
        /// </summary>
        public static ArrayList GetActiveGameObjectButtonsByName(string name) {
            ArrayList list = new ArrayList();
            mShouldCheckGameObjectName = true;
            mGameObjectNameToFind = name;
            ArrayList gameObjects = GetGameObjectsImpl();
            foreach (GameObject g in gameObjects) {
                if (IsGameObjectAnActiveButton(g)) {
                    list.Add(g);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the render mode name of the nearest parent Canvas, or an empty string when there
        /// is none.
        /// </summary>
        public static string GetParentRenderMode(GameObject gameObject) {
            Canvas canvas = gameObject.GetComponentInParent<Canvas>();
            string parentRenderMode = string.Empty;
            if (canvas != null) {
                parentRenderMode = canvas.renderMode.ToString();
            }
            return parentRenderMode;
        }

        /// <summary>
        /// Only ScreenSpaceCamera is projected through the canvas camera. Any other mode returns
        /// the transform x and y unchanged.
        /// </summary>
        public static Vector2 GetScreenSpaceGameObjectCoords(GameObject gameObject, string parentRenderMode) {
            Vector2 screenSpaceCoords;
            if (parentRenderMode == "ScreenSpaceCamera") {
                Canvas canvas = gameObject.GetComponentInParent<Canvas>();
                screenSpaceCoords = canvas.worldCamera.WorldToScreenPoint(gameObject.transform.position);
            } else {
                screenSpaceCoords = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
            }
            return screenSpaceCoords;
        }

        /// <summary>
        /// FindObjectsOfType returns only active objects, so inactive roots are skipped. Inactive
        /// children of an active root are still reached by the recursion.
        /// </summary>
        private static ArrayList GetGameObjectsImpl() {
            mGameObjects = new ArrayList();
            var gameObjectList = UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
            foreach (var obj in gameObjectList) {
                GameObject g = (GameObject)obj;
                if (g.transform.parent == null) {
                    if (!mShouldCheckGameObjectName || mGameObjectNameToFind == g.name) {
                        mGameObjects.Add(g);
                    }
                    GetChildrenMatchingName(g);
                }
            }
            return mGameObjects;
        }

        /// <summary>
        /// Depth-first, with each parent added before its children. A child that does not match
        /// still has its own children searched.
        /// </summary>
        private static void GetChildrenMatchingName(GameObject parent) {
            if (parent.transform.childCount > 0) {
                for (int i = 0; i < parent.transform.childCount; i++) {
                    GameObject child = parent.transform.GetChild(i).gameObject;
                    if (!mShouldCheckGameObjectName || mGameObjectNameToFind == child.name) {
                        mGameObjects.Add(child);
                    }
                    GetChildrenMatchingName(child);
                }
            }
        }

        private static ArrayList UIComponentList() {
            ArrayList componentTypes = new ArrayList();
            componentTypes.Add(typeof(Button));
            componentTypes.Add(typeof(Image));
            componentTypes.Add(typeof(InputField));
            componentTypes.Add(typeof(Slider));
            componentTypes.Add(typeof(Text));
            return componentTypes;
        }

        /// <summary>
        /// A disabled Button, or an inactive object or parent, excludes the object.
        /// </summary>
        private static bool IsGameObjectAnActiveButton(GameObject gameObject) {
            return gameObject.GetComponent<Button>() != null && gameObject.GetComponent<Button>().enabled && gameObject.activeInHierarchy;
        }
    }
}
