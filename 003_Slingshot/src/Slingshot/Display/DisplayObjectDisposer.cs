/*
 * Queues GameObjects of display elements on a stack and destroys them all when StartDisposer runs,
 * in reverse order of addition. One shared instance lives in a static field. Constructing a second
 * instance directly throws, so callers go through getInstance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using Slingshot.Core;

namespace Slingshot.Display
{
	public class DisplayObjectDisposer
	{
		private static DisplayObjectDisposer _instance;

		private Stack<GameObject> _objectsToDispose = new Stack<GameObject>();

		public DisplayObjectDisposer()
		{
			if (_instance != null)
			{
				throw new Exception("DisplayObjectDisposer is a singleton use getInstance()");
			}
			_instance = this;
		}

		public static DisplayObjectDisposer getInstance()
		{
			if (_instance == null)
				_instance = new DisplayObjectDisposer();
			return _instance;
		}

		public void AddDisplayObject(DisplayElement displayElement)
		{
			_objectsToDispose.Push(displayElement.gameObject);
		}


		public void StartDisposer()
		{
			if (_objectsToDispose.Count > 0)
			{
				while (_objectsToDispose.Count > 0)
				{
					GameObject gameObjectToDispose = _objectsToDispose.Pop();
					// Objects already destroyed elsewhere compare equal to null under Unity's
					// overloaded equality, so they are skipped.
					if (gameObjectToDispose != null)
						DestroyObject(gameObjectToDispose);
				}
			}
		}

		private void DestroyObject(GameObject gameObjectToDestroy)
		{
			UnityEngine.Object.Destroy(gameObjectToDestroy);
		}
	}
}
