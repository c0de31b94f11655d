/*
 * Base builder that turns a display description into a GameObject carrying a DisplayElement. A
 * caller makes an empty object with createGameObject, whose component type comes from the
 * overridable displayElementType, and passes it to build. build names the object, puts it on the
 * UI layer and hands off to buildDisplayObject. Subclasses report the outcome through
 * dispatchSuccess or dispatchFailure, and both clear the two callbacks afterwards, so each
 * registered pair serves a single result.
 */
#define DEBUG
#define SBLOG_TRACE

namespace Slingshot.Display
{
	using UnityEngine;
	using System;
	using Slingshot.Core;
	using Lanmefen.Logging;	

	public class DisplayObjectBuilderBase : IBuilder, IDisplayObjectBuilder
	{
		protected IDisplayElementDescription _description;
		protected string _instanceName;
		private GameObject _displayObject;
		private IDisplayElement _displayElement;
		private Action<IDisplayObjectBuilder, string> _onFailed;
		private Action<IDisplayObjectBuilder> _onCompleted;
		
		public DisplayObjectBuilderBase (IDisplayElementDescription description, string instanceName = null)
		{ 
			_description = description;
			_instanceName = instanceName;
		} 
		
		public void build (GameObject go)
		{
			_displayObject = go;
			
			if (_displayObject != null)
			{
				_displayObject.name = _instanceName;
				_displayObject.layer = LayerMask.NameToLayer("UI");
				buildDisplayObject();		
			}
			else
			{
				// A null object reports failure at once, without calling buildDisplayObject.
				dispatchFailure("Failed to create display object");
			}
		}

		public GameObject createGameObject ()
		{
			return DisplayElementUtils.createEmptyGameObject(
					"childObject",
					displayElementType,
					null
				);
		}
		
		/// <summary>
		/// The base does nothing and dispatches neither result, so an override has to call
		/// dispatchSuccess or dispatchFailure.
		/// </summary>
		protected virtual void buildDisplayObject()
		{
		}
		
		public GameObject displayObject 
		{ 
			get { return _displayObject; }
			set { _displayObject = value; }
		}
		
		public IDisplayElementDescription description 
		{ 
			get { return _description; }
		}
		
		protected void dispatchSuccess ()
		{
			try
			{
				if (_onCompleted != null)
				{
					_onCompleted(this);
				}
				removeAllListeners();
			}
			catch (Exception e)
			{
				// Exceptions thrown by the completion callback are logged here instead of reaching
				// the caller.
				Logger.LogError(LogGroups.Display, "DisplayObjectBuilderBase Exception message: " + e.Message + ", Stack: " + e.StackTrace);
			}
		}
		
		protected void dispatchFailure (string reason)
		{
			if (_onFailed != null)
			{
				_onFailed(this, reason);
			}
			removeAllListeners();
		}
		
		public Action<IDisplayObjectBuilder> onCompleted 
		{
			set { _onCompleted = value; }
		}
		
		public Action<IDisplayObjectBuilder, string> onFailed 
		{
			set { _onFailed = value; }
		}
		
		public void removeAllListeners ()
		{
			_onCompleted = null;
			_onFailed = null;
		}	
		
		public IDisplayElement displayElement
		{ 
			get 
			{ 
				// Wraps once and caches the result; returns null while no display object is set.
				if (_displayElement == null && displayObject != null)
				{
					_displayElement = wrapDisplayObjectInElement(); 
				}
				return _displayElement; 
			}
		}
		
		virtual protected IDisplayElement wrapDisplayObjectInElement ()
		{
			DisplayElement element = displayObject.GetComponent<DisplayElement>();
			if (element == null)
			{
				Logger.LogError(LogGroups.Display, "GameObject with no DisplayElement component!");
			}
			element.setDescription(description);
			return element;
		}

		public string toString ()
		{
			return "[DisplayObjectBuilder] " + _description;
		}

		public virtual Type displayElementType
		{
			get { return typeof(DisplayElement);}
		}
	}
}
