using System;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;

using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace Slingshot.Display
{
	/// <summary>
	/// Base UI element wrapping a RectTransform: transform access, child tree, name and type
	/// lookups, display states, event dispatch and disposal back to the disposer.
	/// </summary>
	public class DisplayElement : MonoBehaviour, IEventHandler, IDisplayElement
	{
		// Interface declarations
		public bool isDisposed{ get { return _isDisposed; } }

        public bool isElementDisposable { get { return _isElementDisposable; } set { _isElementDisposable = value;} }


        [SerializeField]
        public ViewName viewName = new ViewName();        
        protected bool _isElementDisposable = true;

        public virtual bool isPoolable
        {
            get { return true; }
        }

        // Cache the transform for faster access.
        protected IDisplayElement _cachedParent;
        protected RectTransform _cachedRectTransform;

        protected IDisplayElementDescription _description;
        protected IDisplayChildDescription _instanceDescription;

        protected EventDispatcher _dispatcher;

        protected bool _wasAutoCreated;

        public RectTransform rectTransform
        {
            get
            {
                if (_cachedRectTransform == null)
                {
                    _cachedRectTransform = gameObject.GetComponent<RectTransform>();
                }

                return _cachedRectTransform;
            }
        }

        /// <summary>
        /// Components added through here are tracked so removeAdditionalComponents can strip them
        /// when the object is reused; a CanvasRenderer is held apart in its own field.
        /// </summary>
        public T addComponent<T>() where T : Component 
        {
            if (typeof(T) == typeof(CanvasRenderer))
            {
                _canvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                return _canvasRenderer as T;
            }

            if (_additionalComponents == null)
            {
                _additionalComponents = new List<Component>();
            }

            T addedComponent = gameObject.AddComponent<T>();
            _additionalComponents.Add(addedComponent);
            return addedComponent;

        }

        public virtual void addRequiredComponents()
        {
            //Dont add any elements
        }

        public void removeAdditionalComponents()
        {
            if (_additionalComponents == null)
            {
                return;
            }

            for (int i = 0; i < _additionalComponents.Count; i++)
            {
                Component compo = _additionalComponents[i];

                if (compo != null)
                {
                    Destroy(compo);
                }
            }
            // An ImageElement keeps its CanvasRenderer, which its image needs; other types drop
            // it.
            if (this.GetType() != typeof(ImageElement) && this._canvasRenderer != null)
            {
                Destroy(this._canvasRenderer);
                this._canvasRenderer = null;    
            }

            _additionalComponents.Clear();
            _additionalComponents = null;
        }

		// Protected/Private vars
        public View view
        {
            get { return _view; }
            set{

                _view = value;
                // Mirrors the view's type name into the serialized field so it is visible in the
                // inspector.
                viewName.name = _view.GetType().Name;
            }
        }

        protected bool _isDisposed;
        private bool _isMaskAdded;
		
        protected IDisplayState _currentDisplayState;

		protected List<IDisplayState> _displayStates;
        protected Dictionary<string, IDisplayState> _displayStateByName;

        private Action<IDisplayElement> _currentDisplayStateCallback;
		
		//Display Specific elements
		protected List<IDisplayElement> _childElements;

		//hold private instance of the wrapped view object
		protected View _view;

        public bool isMask;

        private CanvasRenderer _canvasRenderer;

        protected List<Component> _additionalComponents;


        public void Awake()
        {
            _isDisposed = false;
            _childElements  = new List<IDisplayElement>();
            _displayStates = new List<IDisplayState>();

            if(_view != null)
            {
                _view.Awake();
            }
        }

        public void Start()
        {   
            if (_view != null)
            {
                _view.Start();
            }
        }

        void OnDestroy()
        {
            if (!_isDisposed)
            {
                Dispose(true);
            }
            
        }

        void OnEnable()
        {
            if(_view != null)
            {
                _view.onEnable();
            }
        }

        /* Implementing a melting pot of display and view lifecycle handling can be difficult as display elements down the
         * tree can be disposed but still have existing listeners pointing back at parents. This code should be streamlined
         * going forward to handle all these various lifecycles. Objects are pregressing through a lifecycle where objects are created,
         * assigned a parent (or not!) and in many cases destroyed is some way or another than still haven't been understood
        */
        public virtual void Dispose(bool calledFromOnDestroy = false)
		{
			if(_isDisposed)
				return;

            //Only certain elements should be disposable. 
            //Non disposables will exist in the scene and are usually tied tightly to their view
            //screens and screen layers are often disposable. All contained elements 
            if(!_isElementDisposable)
            {
                // Non-disposable elements are only detached from the scene and their parent;
                // states, children and view are kept.
                if(gameObject != null && gameObject.transform != null)
                    gameObject.transform.SetParent(null, false);

                parent = null;
                return;
            }

            // Stops any playing state before the states themselves are disposed.
            clearCurrentDisplayState();            

            if (_displayStates != null && _displayStates.Count > 0)
            {
                for (int i = 0; i < _displayStates.Count; i++)
                {
                    IDisplayState dispState = _displayStates[i];
                    dispState.Dispose();
                }
                _displayStates.Clear();
                _displayStates = null;
            }

            if(_displayStateByName != null)
            {
                _displayStateByName.Clear();
            }


            // Set before children and view are torn down so re-entrant Dispose calls return at
            // once.
            _isDisposed = true;

            // From OnDestroy the object is already being destroyed, so reparenting is skipped.
            if (!calledFromOnDestroy)
            {
                rectTransform.SetParent(null);
            }

            // Resets the transform to defaults so a pooled object starts clean when reused.
            rectTransform.localPosition = Vector3.zero;
            rectTransform.localRotation = Quaternion.identity;
            rectTransform.anchoredPosition = Vector2.zero;
            rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
            rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
            rectTransform.pivot = new Vector3(0.5f, 0.5f);
            rectTransform.localScale = Vector3.one;


            _instanceDescription = null;
            _description = null;
			
			parent = null;

			if(_view != null)
			{
                if(_view.getAssetPacks() != null)
                {
                    // The disposed signal fires only for views that have asset packs.
                    View.signalViewDisposed.Dispatch(_view);
                }
				_view.OnDestroy(calledFromOnDestroy);

				_view = null;

				viewName.name = "--";
			}

			//Display list - dispose all children
			if (_childElements != null)
			{
				for (int i = 0; i < _childElements.Count; i++) 
				{
					(_childElements[i] as DisplayElement).Dispose(calledFromOnDestroy);
				}
				_childElements.Clear ();
				_childElements = null;
			}

            // Handing to the disposer only when not already being destroyed by Unity.
            if (gameObject != null && !calledFromOnDestroy)
            {
                DisplayObjectDisposer.getInstance().AddDisplayObject(this);
            }
		}
		


		// Transform properties

		public Vector2 position {
			get{
				if (rectTransform != null)
			{
					return rectTransform.anchoredPosition;
				}else {
                    return Vector2.zero;
				}
			}
			set {
				if(rectTransform != null)
				{
					rectTransform.anchoredPosition = value;	
				}
			}
		}

		public float x {
			get{ 
                if (rectTransform != null)
                {
                    return rectTransform.anchoredPosition.x;
				}else {
					return 0;
				}
			}
			set {
				if(rectTransform != null)
				{
					rectTransform.anchoredPosition = new Vector3(value, rectTransform.anchoredPosition.y, 0.0f);	
				}
			}
		}
		
		public float y {
			get{
                if (rectTransform != null)
                {
                    return rectTransform.anchoredPosition.y;
				}else {
					return 0;
				}
			}
			set {
				if(rectTransform != null)
				{
					rectTransform.anchoredPosition = new Vector3(rectTransform.anchoredPosition.x, value,0.0f);	
				}
			}
		}

        public float rotation
        {
			get {
                return (gameObject.transform.eulerAngles.z);
			}
			set {
				if(gameObject != null)
				{
                    gameObject.transform.eulerAngles = new Vector3(rectTransform.eulerAngles.x, rectTransform.eulerAngles.y, value);
				}
			}	
		}
		
		public float scale {
			get {
				return gameObject.transform.localScale.x;
			}
			set{
				if(rectTransform != null)
				{
					rectTransform.localScale = new Vector3(value, value, 1.0f);	
				}
			}
		}

        public float scaleX
        {
            get
            {
                if (rectTransform == null)
                {
                    return 0;
                }
                else
                {
                    if (_description is ImageDisplayElementDescription)
                    {
                        ImageDisplayElementDescription Ides = _description as ImageDisplayElementDescription;
                        if (Ides.nineSliceData != null)
                        {
                            return rectTransform.sizeDelta.x / _description.width;
                        }
                    }

                    return rectTransform.localScale.x;
                }
            }
            set
            {
                if (rectTransform == null)
                {
                    return;
                }



                rectTransform.localScale = new Vector3(value, rectTransform.localScale.y, rectTransform.localScale.z);

                if (_description is ImageDisplayElementDescription)
                {

                    ImageDisplayElementDescription Ides = _description as ImageDisplayElementDescription;
                    if (Ides.nineSliceData != null)
                    {
                        rectTransform.localScale = Vector3.one;
                        rectTransform.sizeDelta = new Vector2(Ides.width * value, rectTransform.sizeDelta.y);
                    }
                }
            }
        }

		public float scaleY {
			get {
                if (rectTransform == null)
                {
                    return 0;
                }
                else
                {
                    if (_description is ImageDisplayElementDescription)
                    {
                        ImageDisplayElementDescription Ides = _description as ImageDisplayElementDescription;
                        if (Ides.nineSliceData != null)
                        {
                            return rectTransform.sizeDelta.y / _description.height;
                        }
                    }

                    return rectTransform.localScale.y;
                }
			}
			set{
				if(rectTransform == null)
				{
					return;
				}
                rectTransform.localScale = new Vector3(rectTransform.localScale.x, value, rectTransform.localScale.z);

                if (_description is ImageDisplayElementDescription)
                {
                    ImageDisplayElementDescription Ides = _description as ImageDisplayElementDescription;
                    if (Ides.nineSliceData != null)
                    {
                        rectTransform.localScale = Vector3.one;
                        rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, Ides.height * value);
                    }
                }
			}
		}

		public GameObject displayObject{
			get{
				if(isDisposed)
				{
					return null;
				}

				return this.gameObject;
			}
		}

		//IEventDispatcher
		public void addEventListener (string type, EventCallback callback)
		{
            if (_dispatcher == null)
			{
				_dispatcher = new EventDispatcher();
			}
			_dispatcher.AddListener(type,callback);	
		}
		
		public void removeEventListener (string type, EventCallback callback)
		{
			if(_dispatcher != null)
			{
				_dispatcher.RemoveListener(type,callback);
			}
		}
		
		public void removeAllEventListeners ()
		{
			if(_dispatcher != null)
			{
				_dispatcher = null;
			}
		}
		
		public void dispatchEventWith (string type, bool bubbles = false, object data = null)
		{
			if(_dispatcher != null)
			{
				_dispatcher.Dispatch(type, data);
			}
			
			// With bubbles set, the event is re-dispatched on each ancestor up the parent chain.
			if(bubbles && parent != null)
			{
				(parent as DisplayElement).dispatchEventWith(type,bubbles,data);
			}
		}

		public bool hasEventListener (string type)
		{
            throw new Exception("Not implemented by strange without a callback, what is the intention of using this function?");
		}

		public IDisplayElement parent {
			get{
				if(isDisposed)
				{
					return null;
				}

                // A disposed element reports no parent even if one was cached.
                return _cachedParent != null ? (IDisplayElement)_cachedParent : null;
			}
			set{
                _cachedParent = value;
			}
		}

		public float width {
			get{
				return rectTransform.sizeDelta.x;
			}
			set{
				Vector2 theSize = new Vector2(value, rectTransform.sizeDelta.y);
				rectTransform.sizeDelta = theSize;
			}
		}

		public float height {
			get{
				return rectTransform.sizeDelta.y;
			}
			set{
				Vector2 theSize = new Vector2(rectTransform.sizeDelta.x, value);
				rectTransform.sizeDelta = theSize;
			}
		}
		
		public Vector2 pivot {
			get{
                return rectTransform.pivot;
			}
			set{
                rectTransform.pivot = value;
			}
		}		

        /// <summary>
        /// Offset of obj from targetObj in world position, sized by obj's sizeDelta; this ignores
        /// pivots and scale.
        /// </summary>
        private Rect CalculateRelativeBound(GameObject obj, GameObject targetObj)
        {
            float left = obj.GetComponent<RectTransform>().position.x - targetObj.GetComponent<RectTransform>().position.x;
            float top = obj.GetComponent<RectTransform>().position.y - targetObj.GetComponent<RectTransform>().position.y;

            Rect r = new Rect(left, top, obj.GetComponent<RectTransform>().sizeDelta.x, obj.GetComponent<RectTransform>().sizeDelta.y);

            return r;
        }

        public Rect getBounds(IDisplayElement targetCoordinateSpace)
        {
            GameObject targetObj = ((DisplayElement)targetCoordinateSpace).gameObject;

            Rect r = this.CalculateRelativeBound(gameObject, targetObj);

            return r;
        }

        public Rect getBounds(GameObject targetCoordinateSpace)
        {
            Rect r = this.CalculateRelativeBound(gameObject, targetCoordinateSpace);

            return r;
        }

        string IDisplayable.name
        {
            get { return name; }
            set { name = value; }
        }

		public bool visible {
			get { return isDisposed ? false : gameObject.activeSelf; }
			set {
				// The active change is queued to the main thread, so visible may read the old
				// value until it runs; every change is queued, so the last one set wins.
				if(!isDisposed)
				{
                    Lanmefen.Util.Loom.QueueOnMainThread(() =>
                    {
                        this.gameObject.SetActive(value);
                    });
				}
			}
		}

        public float alpha
        {
            get {
                // Reads alpha from this object's own Graphic, 1 if none, while the setter writes
                // alpha to every Graphic in the subtree.
                Graphic visibleGraphic = this.gameObject.GetComponent<Graphic>();
                return visibleGraphic != null ? visibleGraphic.color.a : 1; }
            set {
                if (this.gameObject != null)
                {
                    Graphic[] graphics = this.gameObject.GetComponentsInChildren<Graphic>();
                    if (graphics != null)
                    {
                        foreach (Graphic graphic in graphics)
                        {
                            graphic.color = new Color(graphic.color.r, graphic.color.g, graphic.color.b, value);
                        }
                    }
                }
            }
        }

		public IDisplayElementDescription description {
			get{ return _description; }
		}

		public virtual void setDescription (IDisplayElementDescription value)
		{
            _description = value;
		}
		
		public IDisplayChildDescription instanceDescription {
			get{ return _instanceDescription; }
		}
		public void setInstanceDescription (IDisplayChildDescription value)
		{
            _instanceDescription = value;
		}
		
		public bool equals (IDisplayElement otherElement)
		{
			return (otherElement is DisplayElement) && gameObject == ((DisplayElement)otherElement).gameObject;
		}

		//This specifies whether the display was auto created by the slingshot library or if the display was manually created
		//This is a very dumb way of figuring out some area where lifecycle management issues need to be fixed and do not seem to be trivial to
		//address in another fashion
        public bool wasAutoCreated { get { return _wasAutoCreated; } set
            {
                _wasAutoCreated = value;
            }}
				
		
		/*
		 * Interactability of display elements
		 */

		public void SetInteractability(bool isInteractable)
		{
			CanvasGroup interaction = gameObject.GetComponent<CanvasGroup>();
            if (interaction == null)
            {
                interaction = this.addComponent<CanvasGroup>();
                
            }
            interaction.interactable = isInteractable;
		}

		public void SetBlocksRaycast(bool isBlockingRaycast)
		{
            CanvasGroup interaction = gameObject.GetComponent<CanvasGroup>();
            if (interaction == null)
            {
                interaction = this.addComponent<CanvasGroup>();
            }
            interaction.blocksRaycasts = isBlockingRaycast;
		}
		
		// Display Elemetn accessors

		/// <summary>
		// Return the child element for a given provided index value
		/// </summary>
		///<param name="index">the index to access</param>
		/// <returns>the child element if available or NULL if not found </returns>
		public IDisplayElement getChildElementAt(int index)
		{
			// Assumes a non-negative index and live children; a disposed element has none.
			if(index < _childElements.Count)
			{
				return _childElements[index];			
			}
			
			return null;
		}

		/// <summary>
		// Return the component of type T on the named child element if available
		/// </summary>
		///<param name="name">Instance name of the child to access</param>
		/// <returns>the component of type T if available or NULL if not found </returns>
		public T getAdaptedChildElementByName<T>(string name, bool searchChildren = true) where T : class
		{
			DisplayElement element = getChildElementByName(name, searchChildren) as DisplayElement;
			if(element != null)
			{
				return element.gameObject.GetComponent<T>();
			}

			return null;
		}
		
		/// <summary>
		// Return the child element is available for a given provided named instance of a display object
		/// </summary>
		///<param name="name">Instance name of the child to access</param>
		/// <returns>the child element if available or NULL if not found </returns>
		public IDisplayElement getChildElementByName(string name, bool searchChildren = true)
		{

            //If there isn't any children then NULL
            if (_childElements == null)
            {
                return null;
            }

            int childCount = _childElements.Count;
            
            for (int i = 0; i < childCount; i++)
            {
                DisplayElement element = _childElements[i] as DisplayElement;

                if (element.displayObject != null)
                {
                    // Matches either the GameObject name or the instance description name,
                    // skipping children whose display object is gone.
                    if (_childElements[i].name.Equals(name) || (_childElements[i].instanceDescription != null && name.Equals(_childElements[i].instanceDescription.name)))
                    {
                        return _childElements[i];
                    }
                }
            }

            // Direct children are searched first, then depth-first below them, so the shallowest
            // match in the first branch wins.
            if (searchChildren && childCount > 0)
			{
                for (int i = 0; i < childCount; i++)
				{
                    IDisplayElement el = _childElements[i].getChildElementByName(name, true);
					if(el != null)
					{
						return el;	
					}
				}
			}
			
			return null;													
		}	

		/// <summary>
		// Return the child element for a given provided named instance of a display object AND of a specific type
		/// </summary>
		///<param name="name">Instance name of the child to access</param>
		///<typeparam name="T">class type of the display class to reference (must be an IDisplayable)</typeparam>
		/// <returns>the child element as type T if available or NULL if not found </returns>
		public T getChildElementByNameAndType<T>(string name, bool searchChildren = true) where T : IDisplayElement
		{
            int childCount = _childElements == null ? 0 : _childElements.Count;
            
			for (int i = 0; i < childCount; i++) {
				if(_childElements[i].name.Equals(name) && _childElements[i] is T)
				{
					return (T)_childElements[i];
				}
            }
            
			if(searchChildren && childCount > 0)
			{
                for (int i = 0; i < childCount; i++)
                {
					if(_childElements[i] is IDisplayElement)
					{
                        T lookupElement = _childElements[i].getChildElementByNameAndType<T>(name, true);
						if(lookupElement != null)
						{
							return lookupElement;
						}						
					}
				}
			}
			
			return default(T);													
		}
		
		/// <summary>
		// Return the child element for a given provided named instance of a display object - specifically looking for an animated ui element type
		/// </summary>
		///<param name="name">Instance name of the child to access</param>
		/// <returns>the child element of type IAnimatedDisplayElement if available or NULL if not found </returns>
		public IAnimatedDisplayElement getAnimatedChildElementByName(string name, bool searchChildren = true)
		{
            return getChildElementByNameAndType<IAnimatedDisplayElement>(name, searchChildren);
		}

        public IAnimatedDisplayElement[] getAnimatedChildElements(bool searchChildren = true)
        {
            return getChildrenElementsByClass<IAnimatedDisplayElement>(searchChildren);
        }
		
		/// <summary>
        // Return the child element for a given provided named instance of a display object - specifically looking for a text display type
		/// </summary>
		/// <param name="name">Instance name of the child to access</param>
		/// <returns>the child element of type ITextDisplayElement if available or NULL if not found </returns>
        public virtual ITextDisplayElement getTextChildElementByName(string name, bool searchChildren = true)
        {
            return getChildElementByNameAndType<ITextDisplayElement>(name, searchChildren);
        }

        /// <summary>
        // Return the child element for a given type of a display object
        /// </summary>
        /// <returns>the child element of type T if available or NULL if not found </returns>
		public T getChildElementByClass<T>(bool searchChildren = true)
		{
            int childCount = (_childElements != null) ? _childElements.Count : 0;

            for (int i = 0; i < childCount; i++) {
                if (_childElements[i] is T) {
                    return (T)_childElements[i];
                }
            }
            
			if(searchChildren && childCount > 0)
			{
                for (int i = 0; i < childCount; i++)
                {
                    T lookupElement = _childElements[i].getChildElementByClass<T>(searchChildren);
                    if(lookupElement != null)
                    {
						return lookupElement;
					}
				}
			}
			
			return default(T);		
		}

        /// <summary>
        // Returns an array of the elements with a given type located in this display element's children
        /// </summary>
        /// <returns>all child elements of type T if they exist. empty array if none are found.</returns>
		public T[] getChildrenElementsByClass<T>(bool searchChildren = false)
		{
            List<T> retList = new List<T>();
            int childCount = (_childElements != null) ? _childElements.Count : 0;

            for (int i = 0; i < childCount; i++)
            {
                if (_childElements[i] is T) {
                    retList.Add((T)(_childElements[i]));
                }
            }
            
			if(searchChildren && childCount > 0)
			{
                for (int i = 0; i < childCount; i++)
				{
                    retList.AddRange(_childElements[i].getChildrenElementsByClass<T>(searchChildren));
				}
			}

            T[] retArr = retList.ToArray();
            retList.Clear();
            retList = null;
            return retArr;      
		}

		public T[] getChildViews<T>(bool searchChildren = false) where T:View
		{
			List<T> retList = new List<T>();
			int childCount = (_childElements != null) ? _childElements.Count : 0;
			
			for (int i = 0; i < childCount; i++)
			{
				if (_childElements[i].view!= null && _childElements[i].view is T) {
					retList.Add((T)(_childElements[i].view));
				}
			}
			
			if(searchChildren && childCount > 0)
			{
				for (int i = 0; i < childCount; i++)
				{
					retList.AddRange(_childElements[i].getChildViews<T>(searchChildren));
				}
			}

			T[] retArr = retList.ToArray();
			retList.Clear();
			retList = null;
			return retArr;      
		}

        // Child elements handling
        public void addChildElement (IDisplayElement child)
		{
            // Ignores null, self, a disposed parent and duplicates, so a child is listed only
            // once.
            if (child == null || null == this || this == child as DisplayElement || isDisposed || _childElements == null)
			{
				return;
			}

            if(!_childElements.Contains(child))
            {
                _childElements.Add(child);
                child.parent = this;
            }

		}

        public void addChild (IDisplayElement child)
		{
            // Appends after every existing transform child, including ones not tracked as
            // elements.
            addChildAt(child, gameObject.transform.childCount);
		}

		public void addChildAt(IDisplayElement child, int index)
		{

            if (child == null)
			{
				return;
			}

            // A child moved here from another parent leaves that parent's list, so the old
            // parent no longer finds or disposes it.
            DisplayElement oldParent = child.parent as DisplayElement;
            if(oldParent != null && oldParent != this)
            {
                oldParent.removeChildWithoutDisposing(child);
            }
			
			addChildElement(child);
			
			
			//add the display object
            GameObject displayObj = (child as DisplayElement).displayObject;
			if(displayObj != null)
			{
                displayObj.transform.SetParent(gameObject.transform, false);
                // Sibling index is set after reparenting, since it applies within the new parent.
                displayObj.transform.SetSiblingIndex(index);
			}
		
		}

		public void removeChild(IDisplayElement child)
		{
			if(_childElements != null && _childElements.Contains(child))
			{
				_childElements.Remove(child);
                child.Dispose();
			}
		}

        public void removeChildWithoutDisposing(IDisplayElement child)
        {
            if (_childElements != null && _childElements.Contains(child))
            {
                _childElements.Remove(child);
            }
        }
		
		/// <summary>
		/// Unlike removeChild, the element is disposed before leaving the list.
		/// </summary>
		public void removeChildAt(int index)
		{
			if(index >= _childElements.Count)
			{
				return;
			}
				
			(_childElements[index] as DisplayElement).Dispose();
			
			_childElements.RemoveAt(index);
		}

		public void removeAllChildren(bool disposeChildren = true, bool calledFromOnDestroy = false)
		{
            
            if (_childElements != null)
            {
                if (disposeChildren)
                {
                    for (int i = 0; i < _childElements.Count; i++)
                    {
                        (_childElements[i] as DisplayElement).Dispose(calledFromOnDestroy);
                    }
                }
                _childElements.Clear();
            }
		}

        public int numChildren
		{
			get{
				return  _childElements != null ? _childElements.Count : 0; 
			}
		}

		public bool contains(IDisplayElement child)
		{
			return _childElements.Contains(child);
		}

		public void setChildIndex (IDisplayElement child, int index)
		{
            (child as DisplayElement).displayObject.transform.SetSiblingIndex(index);
		}
		
		public int getChildIndex (IDisplayElement child)
		{
            return (child as DisplayElement).displayObject.transform.GetSiblingIndex();
		}

        /* State animation playback */

        public IDisplayState playDisplayState(string name, System.Action<IDisplayElement> onCompleteCallback = null, int repeatCount = 1, float playbackSpeed = 1.0f)
        {
            IDisplayState state = null;

            // A state already built for this name is reused; otherwise it is built from the
            // container description.
            if(_displayStateByName != null && _displayStateByName.ContainsKey(name))
            {
                state = _displayStateByName[name];
            }else{
                state = setUpDisplayState(name);
            }

            clearCurrentDisplayState();
            _currentDisplayState = state;

            if(_currentDisplayState != null)
            {
                // Removing first drops the callbacks of earlier plays of this state, so a replayed
                // state calls back only the callback given now, if any.
                _currentDisplayState.signalComplete.RemoveAllListeners();
                if(onCompleteCallback != null)
                {
                    _currentDisplayStateCallback = onCompleteCallback;
                    _currentDisplayState.signalComplete.AddListener(_currentDisplayStateCallback);
                }

                // Playback is queued onto the main thread; the state is returned before it starts
                // playing, and one replaced or cleared by then does not play.
                Lanmefen.Util.Loom.QueueOnMainThread(() =>
                {
                    if (_currentDisplayState == state) state.playDisplayState(repeatCount, playbackSpeed);
                });
            }

            return _currentDisplayState;
        }

        public IDisplayState setUpDisplayState(string name)
        {
            IDisplayState state = null;

            if (_displayStateByName == null)
            {
                _displayStateByName = new Dictionary<string,IDisplayState>();
            }


            // Only container descriptions define display states; for any other description this
            // returns null.
            if(_description is IDisplayElementContainerDescription)
            {
                IDisplayStateDescription stateDesc = (_description as IDisplayElementContainerDescription).getDisplayStateDescriptionByName(name);

                state = new DisplayState(this, stateDesc);

                if (state != null)
                {
                    _displayStates.Add(state);

                    // Overwrites an existing entry so a rebuilt state replaces the old one by
                    // name.
                    if(_displayStateByName.ContainsKey(name))
                    {
                        _displayStateByName[name] = state;
                    }else{
                        _displayStateByName.Add(name, state);
                    }
                }

                state.setupDisplayState();
            }

            return state;
        }

        public void stopCurrentDisplayState()
        {
            if(_currentDisplayState != null)
            {
                _currentDisplayState.stop();
            }
        }


        protected void clearCurrentDisplayState()
        {
            stopCurrentDisplayState();
            _currentDisplayState = null;
        }

        public Rect clipRect
        {
            get
            {
                Image spriteMask = this.displayObject.GetComponent<Image>();
                Sprite maskSprite = spriteMask != null ? spriteMask.sprite : null;
                return maskSprite != null ? maskSprite.rect : new Rect();
            }
        }

        public virtual void Update()
        {
            // The mask is added once, only after the CanvasRenderer has a valid depth.
            if (this.isMask && (!_isMaskAdded) && _canvasRenderer != null && _canvasRenderer.absoluteDepth >= 0)
            {
                this.gameObject.AddComponent<RectMask2D>();
                _isMaskAdded = true;
            }
            // The view is updated only while it is ready and not disposed.
            if (view != null && _view.isReady && !_view.isDisposed)
            {
                this.view.Update();
            }
        }
	}
}
