using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace UafServer {
    /// <summary>
    /// Builds the active scene hierarchy as AutomationJsonGameObject trees. It can optionally keep
    /// only the roots that contain a given name path.
    /// </summary>
    public class AutomationGetGameHierarchyRequestHandler {

        public AutomationResponseContainer HandleRequest(AutomationGetGameHierarchyRequest request) {
            return GetSceneGameObjects(request);
        }

        private AutomationResponseContainer GetSceneGameObjects(AutomationGetGameHierarchyRequest request) {

            string gameHierarchyPatternToMatch = request.GameHierarchyPatternToMatch;
            // A null or empty pattern turns filtering off, and every active root is returned with
            // all properties initialised.
            bool shouldFilterGameHierarchy = !String.IsNullOrEmpty(gameHierarchyPatternToMatch);
            string gameHierarchyXPathQuery = null;
            if (shouldFilterGameHierarchy) { // gameHierarchyPatternToMatch is of the form GameObjectName/ChildGameObjectName/GrandchildGameObjectName/...
                // The idea is that we serialize all the root AutomationJsonGameObject objects.
                // We then create an XPath query that we can use to verify whether the gameobject game hierarchy
                // search query specified in request.GameHierarchyPatternToMatch is present in the deserialized result
                // of an AutomationJsonGameObject graph.
                string[] gameObjectNames = gameHierarchyPatternToMatch.Split(new Char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // Split drops empty segments, so "/Canvas//Panel/" yields the same two names as
                // "Canvas/Panel".
                StringBuilder sb = new StringBuilder();
                // The '//' is the ignore all preceding nodes until you find the first instance of ..., which,
                // in this case, would be the root AutomationJsonGameObject so the next element selector can be for
                // AutomationJsonGameObject, 'Name='{0}'' as this was the first subyllable of the search pattern, and
                // see whether such a node exists.
                sb.Append(string.Format("//AutomationJsonGameObject[Name={0}]", ToXPathLiteral(gameObjectNames[0])));
                // For "Canvas/Panel" the query is
                // //AutomationJsonGameObject[Name='Canvas']/ChildrenGameObjects/AutomationJsonGameObject[Name='Panel'].
                for (int i = 1; i < gameObjectNames.Length; i++) { // for each of the child game object parts
                    sb.Append(string.Format("/ChildrenGameObjects/AutomationJsonGameObject[Name={0}]", ToXPathLiteral(gameObjectNames[i])));
                }
                // Because the query starts with //, the first name can match the root or any
                // nested object in the serialised tree.
                gameHierarchyXPathQuery = sb.ToString();
            }

            // The list starts empty, so a filter that matches nothing still returns Pass with an
            // empty list.
            AutomationResponseContainer response = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.GetGameHierarchy));
            response.ResponseMessage.JsonGameObjectList = new List<AutomationJsonGameObject>();
            try {
                var gameObjectList = UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                foreach (var obj in gameObjectList) {
                    GameObject g = (GameObject)obj;
                    // An object appears only when it and every ancestor are active, since the same
                    // activeInHierarchy check applies to children in GetChildren.
                    if (g.transform.parent == null && g.activeInHierarchy) {
                        AutomationJsonGameObject ajgo = new AutomationJsonGameObject(g);
                        if (!shouldFilterGameHierarchy) {
                            ajgo.InitProperties();
                            ajgo.ChildrenGameObjects = GetChildren(g, true);
                            response.ResponseMessage.JsonGameObjectList.Add(ajgo);
                        } else {
                            // build the AutomationJsonGameObject.ChildrenGameObjects list
                            // without initializing the properties of each child yet
                            // (see the GetChildren function below)
                            ajgo.ChildrenGameObjects = GetChildren(g, false);

                            // now we check whether the game object search pattern matches
                            // something in this root gameobject.  The idea is that we serialize
                            // this root AutomationJsonGameObject and then use an XPath query that
                            // we constructed earlier (from the request.GameHierarchyPatternToMatch
                            // string) to verify if the pattern matches.
                            XmlDocument serializedAjgo = new XmlDocument();
                            // The query tests only Name and ChildrenGameObjects elements. The tree
                            // is therefore serialised before InitProperties runs, and properties
                            // are initialised only for roots that match.
                            using (StringWriter sw = new StringWriter()) {
                                XmlSerializer serializer = new XmlSerializer(typeof(AutomationJsonGameObject));
                                serializer.Serialize(sw, ajgo);

                                using (StringReader reader = new StringReader(sw.ToString())) {
                                    serializedAjgo.Load(reader);
                                }
                            }

                            XmlNode root = serializedAjgo.DocumentElement;
                            // The query runs against one root's document at a time. A root is kept
                            // whole when any node in it matches, not just the matching branch.
                            XmlNodeList gameObjectNodeList = root.SelectNodes(gameHierarchyXPathQuery);
                            if (gameObjectNodeList != null && gameObjectNodeList.Count > 0) {
                                // now we have a match for the requested gameobject pattern so we can
                                // finally init it
                                ajgo.InitProperties();
                                // The children were built without properties, so they are
                                // initialised in place here rather than rebuilt.
                                InitChildren(ajgo);
                                response.ResponseMessage.JsonGameObjectList.Add(ajgo);
                            }
                        }
                    }
                }

                response.ResponseMessage.TextResponseMessage = "Pass";
            } catch (Exception e) {
                // On any exception the list is set to null, so the Fail text is never paired with
                // a partial hierarchy.
                response.ResponseMessage.JsonGameObjectList = null;
                response.ResponseMessage.TextResponseMessage = string.Format("Fail - Exception Info: {0}", e);
            }

            return response;
        }

        /// <summary>
        /// Quotes a name as an XPath string literal, and XPath literals have no escape character. A
        /// name containing both quote kinds is built with concat, so a'b"c becomes
        /// concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value) {
            if (!value.Contains("'")) {
                return "'" + value + "'";
            }
            if (!value.Contains("\"")) {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Wraps active children in transform order, skipping inactive children along with their
        /// subtrees. shouldInitProperties applies to the entire subtree.
        /// </summary>
        private List<AutomationJsonGameObject> GetChildren(GameObject parent, bool shouldInitProperties) {
            List<AutomationJsonGameObject> TestAutomationChildrenGameObjectList = new List<AutomationJsonGameObject>();
            if (parent.transform.childCount > 0) {
                for (int i = 0; i < parent.transform.childCount; i++) {
                    GameObject child = parent.transform.GetChild(i).gameObject;
                    if (child.activeInHierarchy) {
                        AutomationJsonGameObject ajgo = new AutomationJsonGameObject(child);
                        if (shouldInitProperties) {
                            ajgo.InitProperties();
                        }
                        ajgo.ChildrenGameObjects = GetChildren(child, shouldInitProperties);
                        TestAutomationChildrenGameObjectList.Add(ajgo);
                    }
                }
            }
            return TestAutomationChildrenGameObjectList;
        }

        /// <summary>
        /// Initialize the children recursively.  Useful when we already built a test automation game object
        /// with its child list and we then need to init its test automation child game objects.
        /// This way we don't have to scan the world again and produce a list of root game objects and run GetChildren on
        /// each one since we'll end up creating a whole list of test automation game objects whereas we just need to add
        /// processing data to all of the existing test automation game objects that contain the pattern that we're looking
        /// for.</summary>
        /// <param name="parent">The parent test automation game object for whom to init its child test automation game objects</param>
        private void InitChildren(AutomationJsonGameObject parent) {
            // ChildrenGameObjects is always set by GetChildren, which always returns a list
            // (possibly empty), so the loop never sees null.
            foreach (AutomationJsonGameObject child in parent.ChildrenGameObjects) {
                child.InitProperties();
                InitChildren(child);
            }
        }
    }
}
