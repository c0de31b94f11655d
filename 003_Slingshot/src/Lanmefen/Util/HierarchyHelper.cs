/*
 * Static Unity helpers that search the GameObject hierarchy, list scene objects, check whether
 * components and objects are active or destroyed, and create or destroy objects with hide flags,
 * choosing the destroy call by edit or play mode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lanmefen.Util
{
	public class HierarchyHelper : MonoBehaviour 
	{
		// Depth-first search of a tree based on GameObject names
		public static GameObject FindDescendant(GameObject parentObject, string strObjectName)
		{
			// Each child's name is checked before its subtree is searched, so a match deep under
			// an earlier child wins over a later direct child; the parent itself is never
			// compared.
			foreach (Transform childTransform in parentObject.transform) 
			{				
				if (childTransform.gameObject.name == strObjectName) 
				{
					return childTransform.gameObject;
				}
				
				GameObject foundChildObject = FindDescendant(childTransform.gameObject, strObjectName);
				if (foundChildObject)
				{
					return foundChildObject;
				}
			}

			return null;
		}

		// This finds everything in the scene including disabled objects.
		public static List<GameObject> GetAllObjectsInScene()
		{
			List<GameObject> lsObjectsInScene = new List<GameObject>();
			GameObject[] allObjects = Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[];
			foreach (GameObject go in allObjects)
			{
				// FindObjectsOfTypeAll also returns assets and hidden objects. Only objects whose
				// flags equal exactly one of these two values are dropped, so combined flags pass.
				if (go.hideFlags == HideFlags.NotEditable || go.hideFlags == HideFlags.HideAndDontSave)
					continue;
				
				lsObjectsInScene.Add(go);
			}
			
			return lsObjectsInScene;
		}
		
		public static HideFlags HideDontSaveFlags()
		{
			return HideFlags.HideAndDontSave;
		}

		public static GameObject GetGameObjectSafely(Component comp)
		{
			if (comp != null)
				return comp.gameObject;
			return null;
		}

		public static bool IsActive(Behaviour mb)
		{
			return mb != null && mb.enabled && IsActive(GetGameObjectSafely(mb));
		}

		public static bool IsDanglingReference(object obj)
		{
			Object unityObj = obj as Object;
			// Unity's overloaded operator makes a destroyed object compare equal to null while the
			// C# reference is still set, and that is the case detected here.
			return !ReferenceEquals(unityObj, null) && unityObj == null;
		}

		public static bool IsActive(GameObject go)
		{
			return go != null && go.activeInHierarchy;
		}

		public static GameObject CreateHybridObject(string name, HideFlags flags)
		{
			GameObject obj = new GameObject(name);
			obj.hideFlags = flags;
			return obj;
		}
		
		public static void DestroyHybridObject(Object obj)
		{
			if (obj != null)
			{
				// In the editor outside play mode Destroy cannot be used, so DestroyImmediate is
				// called instead.
				if (!Application.isPlaying && Application.isEditor)
				{
					DestroyImmediate(obj);
				}
				else
				{
					Destroy(obj);
				}
			}
		}
	}
}
