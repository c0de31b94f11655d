/*
 * Base view that wraps a DisplayElement and keeps a tree of parent and child views whose elements
 * follow that tree. Listeners and events that arrive before an element is assigned are queued.
 * initialize binds and replays them once the element exists. Readiness moves up the tree through
 * signals and numCustomViewsPending, and ends in an INITIALIZED event that runs callbacks queued
 * by callWhenInitialized. The static signals let outside code react to views. For example, setup
 * announces each view through signalViewConstructed.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using Slingshot.Core;
using Lanmefen.Logging;
using strange.extensions.signal.impl;
using Slingshot.Assets;
using System;


namespace Slingshot.Display {
	public class View : EventView, IViewEventHandler {
		static public Signal<View> signalViewConstructed = new Signal<View>();
        static public Signal<View> signalViewDisposed = new Signal<View>();
		static public Signal<IAssetInjector, View> signalAssetsLoaded = new Signal<IAssetInjector, View>();

		public struct NodeEventData {
			public string nodeClassification;
			public string eventName;

		};

		public delegate void CallWhenInitializedDelegate(params object[] args);

		private bool _isReady;
        protected string _name;
		protected DisplayElement _elementInternal;
		protected View _parentView;
		protected List<View> _childViews;
		protected uint _numChildViews;
        protected bool _interactive;

		// Holds event type key and Strange framework callback struct as value
		private Dictionary<string, List<EventCallback>> _eventTypeToCallbacks;

		// Holds list of key-value pairs which are event type-callback pairs
		private List<KeyValuePair<string, EventCallback>> _unboundEventTypesToCallbacks;

		// Keep track of data for event types which were triggered too early
		private List<DataEvent> _untriggeredEventTypesToData;
		
		private string _nodeName;
		private bool _isElementAssigned;
		private bool _isDisposed;

		// onInitialize callbacks accessed through strange framework callbacks
		private Dictionary<CallWhenInitializedDelegate, EventCallback> _onInitializeCallbacks;

		private List<IAssetReference> _assetReferences = new List<IAssetReference>();

		private Dictionary<string, IAssetPack> _assetPacks;
		/// <summary>
		/// Goes false while a custom child view is still waiting on its own custom children.
		/// </summary>
		public bool areChildViewsCreated = true;
		/// <summary>
		/// Counts custom child views that must report in before this view can fire INITIALIZED and
		/// notify its parent.
		/// </summary>
		public int  numCustomViewsPending;
		/// <summary>
		/// When false, the INITIALIZED step is deferred until signalInitialize fires at the end of
		/// initialize.
		/// </summary>
		public bool buildComplete;
        protected bool _shouldTickChildViews = true;

		/// <summary>
		/// signalReady fires when initialize finishes, signalParentChildIsReady tells a waiting
		/// parent that this subtree is complete, and signalInitialize releases deferred INITIALIZED
		/// steps.
		/// </summary>
		private Signal<View> signalReady = new Signal<View> ();
		private Signal<View> signalParentChildIsReady = new Signal<View> ();
		private Signal signalInitialize = new Signal ();
		public View() : base() {
			Awake();
		}

		/// <summary>
		/// Assigning through this property links the element back to this view, which
		/// getChildViewByName depends on.
		/// </summary>
		protected DisplayElement _element {
			get {
				return _elementInternal;
			} set {
				_elementInternal = value;
				if(null != _elementInternal) {
					_elementInternal.view = this;
				}
			}
		}

		public bool hasBuiltUsingGameObjectOnce { get; set; }
		
		/// <summary>
		/// Needs an element to be assigned.
		/// </summary>
		public GameObject gameObject {
			get {
				return _elementInternal.displayObject;
				}
		}

        /// <summary>
        /// signalViewConstructed is dispatched before the name is applied, so its listeners see the
        /// view under its earlier name, if it had one.
        /// </summary>
        public virtual void setup(string name = null, bool isInteractive = false) {
            _interactive = isInteractive;
			_numChildViews = 0;
			nodeName = ViewNodeClassifications.VIEW;

            dispatchReadyForInitialization();

			if(name != null) {
				_name = name;
				if(_elementInternal != null) {
					_elementInternal.name = _name;
				}
			}
		}

		/// <summary>
		/// The GameObject's DisplayElement is added only if it has one and this view's element does
		/// not already hold it.
		/// </summary>
		public void addSiblingChildElement(GameObject childGo) {
			DisplayElement childElement = childGo.GetComponent<DisplayElement>();
			if(childElement != null && !_elementInternal.contains(childElement)) {
				_elementInternal.addChild((IDisplayElement)childElement);	
			}
		}

		public virtual void dispatchReadyForInitialization() {
			signalViewConstructed.Dispatch(this);
		}

		/// <summary>
		/// After a dispose this does nothing. The order of the steps matters: listeners are bound
		/// before readiness is signalled, and queued events replay last, so they reach those
		/// listeners.
		/// </summary>
		public virtual void initialize() {

			if(isDisposed) {
				// Wrapping up some messed up sequence calls, return out until
				// sequence flow is fixed for dispose and initialize.
				return;
			}
			// Assigning the current element again sets the name, the child list and the assigned
			// flag.
			assignElement(_elementInternal);
            
            if (_elementInternal != null) {
                assignChildrenViews();
                onInitialize();
                // Listeners queued by addListener are bound only now, because binding needs an
                // element.
                bindEventsInStack();
                // The parent adds this element to its own element at this view's index among its
                // children.
                assignParentView();
                setViewReady();
                // signalReady may set off onCustomChildViewBuilt in a parent, or in this view,
                // before signalInitialize releases any deferred INITIALIZED steps.
                triggerViewReady();
                // Events triggered before the element existed are replayed in the order they came
                // in.
                triggerEventsInStack();
            }

		}

        public virtual void onViewFailed() {
			if(isDisposed) {
				// Wrapping up some messed up sequence calls, return out until
				// sequence flow is fixed for dispose and initialize.
				return;
			} else if(Slingshot.Game.ScreenNavigationContext.currentContext == Slingshot.Game.CurrentContext.IN_BASE_MODE) {
				dispatcher.Dispatch("DlcVersion", new Slingshot.Game.RestServiceCommandEvent("DlcVersion"));
			}
        }

		public virtual void Update() {
		}
		
		/// <summary>
		/// For a view with no pending custom children and queued callWhenInitialized callbacks, the
		/// view listens to its own signalReady. triggerViewReady then calls
		/// onCustomChildViewBuilt(this), which reaches the leaf branch and fires INITIALIZED,
		/// either at once or deferred to signalInitialize, which triggerViewReady dispatches next.
		/// </summary>
		protected void setViewReady() {
			_isReady = true;
			if (numCustomViewsPending == 0 && _onInitializeCallbacks != null && _onInitializeCallbacks.Count > 0) {
				// A view with On Game Object Added methods will pre-build anything 
				// below itself and upon notification tells the parent to build the rest
				// that is called here. It must have no custom child views or else this has been called already
				// and the corresponding notification is setup for addListenerToSignalReady in addAddedToViewStack
				addListenerToSignalReady(this);
			}
		}

		private void triggerViewReady() {
			signalReady.Dispatch (this);
			signalInitialize.Dispatch ();
		}

		/// <summary>
		/// AddOnce means the parent is notified on the next signalReady only.
		/// </summary>
		public void addListenerToSignalReady(View parentViewToBeNotified) {
			// If we don't know how many custom child views there will be till after they are processed,
			// tell the childView to notify the parent view that it is finally ready to initialize
			signalReady.AddOnce(new Action<View>(parentViewToBeNotified.onCustomChildViewBuilt));
		}

		/// <summary>
		/// For example, a parent with numCustomViewsPending 2 and two leaf children, each at 0: the
		/// first call drops the count to 1, and the second drops it to 0 and fires the parent's
		/// INITIALIZED. A parent at 0 with a child still pending matches no branch and does
		/// nothing.
		/// </summary>
		public void onCustomChildViewBuilt(View childView) {
			// The child has custom children of its own, so the parent waits for the child's
			// signalParentChildIsReady, which reaches onChildViewIsReady.
			if (numCustomViewsPending > 0 && childView.numCustomViewsPending > 0) {
				// Can't do anything till the built custom child view is declared completed
				areChildViewsCreated = false;
				// Add listener to the childView which declares itself completed 
				childView.signalParentChildIsReady.AddOnce(new Action<View>(onChildViewIsReady));
			} else if (numCustomViewsPending > 0 && childView.numCustomViewsPending == 0) {
				// We can progress a level waiting for its completion
				numCustomViewsPending--;
				// Go ahead and call the child view initialized
				childView.triggerEvent(ViewEvents.INITIALIZED, null, false, true);
				// If this views children are all complete
				if (areChildViewsCreated && numCustomViewsPending==0) {
					// and itself is complete, go to next phase of initialization
					if (buildComplete) {
						// Fires INITIALIZED and then tells any listening grandparent that this
						// subtree is complete.
						triggerInitializeOnViewAndParent();
					} else {
						// not completely built wait for build to complete before moving up chain
						signalInitialize.AddOnce(new Action(triggerInitializeOnViewAndParent));
					}
				}
			} else if (numCustomViewsPending == 0 && childView.numCustomViewsPending == 0 &&
					   areChildViewsCreated) {
				// Lowest leaf views finish out here
				if (buildComplete) {
					triggerInitializeOnView();
				} else {
					// not built just wait till build complete and pass it up the chain
					signalInitialize.AddOnce(new Action(triggerInitializeOnView));
				}
			}
		}

		/// <summary>
		/// Goes further only when areChildViewsCreated was cleared by onCustomChildViewBuilt,
		/// meaning this view waited on a nested custom child.
		/// </summary>
		public void onChildViewIsReady(View childView) {
			if (numCustomViewsPending > 0) {
				numCustomViewsPending--;
				if (areChildViewsCreated == false && numCustomViewsPending == 0) {
					if (buildComplete) {
						triggerInitializeOnViewAndParent();
					} else {
						// not completely built wait for build to complete before moving up chain
						signalInitialize.AddOnce(new Action(triggerInitializeOnViewAndParent));
					}
				}
			}
		}

		/// <summary>
		/// INITIALIZED is fired before the parent is notified, so this view's queued callbacks run
		/// first.
		/// </summary>
		private void triggerInitializeOnViewAndParent() {
			triggerEvent(ViewEvents.INITIALIZED, null, false, true);
			signalParentChildIsReady.Dispatch (this);
		}

		private void triggerInitializeOnView() {
			triggerEvent(ViewEvents.INITIALIZED, null, false, true);
		}

		/// <summary>
		/// For bubbling the notification in the processing chain past views that return areChildViewesReady false
		/// </summary>
		/// <param name="view">View.</param>
		public void callChildIsReadyExplicitly(View view) {
			signalParentChildIsReady.Dispatch(view);
		}

		protected virtual void onInitialize() {

		}

		/// <summary>
		/// With checkChildrenViews, the check recurses through every child view and stops at the
		/// first one with no element.
		/// </summary>
		public virtual bool isElementAssigned(bool checkChildrenViews = false) {
			bool assigned = true;
			bool isAlldone = _isElementAssigned == assigned;

			if(isAlldone && checkChildrenViews) {
				foreach (View childView in _childViews) {
					isAlldone = isAlldone && childView.isElementAssigned(checkChildrenViews);
					if (isAlldone == false) {
						break;
					}
				}
			}

			return isAlldone;
		}
	
		/// <summary>
		/// A null element is ignored and the view stays unassigned.
		/// </summary>
		public virtual void assignElement(IDisplayElement element_) {
			if(element_ == null) {
				return;
			}
			_element = (DisplayElement)element_;
			
			if(_elementInternal != null) {
				if(_childViews == null) {
					_childViews = new List<View>();
				}
				
				// An unnamed view takes its element's name. Otherwise the view's name, even a null
				// one, overwrites the element's.
				if(_name == null && _elementInternal.name != null) {
					_name = _elementInternal.name;
				} else {
					_elementInternal.name = _name;
				}
				
				_isElementAssigned = true;
			}
		}
		
		public virtual void setInteractive(bool enabled) {
            _interactive = enabled;
		}
		
		/// <summary>
		/// Each child element is inserted at index 0, last child first, so they end up at the front
		/// of the element in childViews order. Elements already present are skipped.
		/// </summary>
		private void assignChildrenViews() {
			// Add custom built views (along with its intermediate empty non-custom game objects)
            for (int i = childViews.Count - 1; i >= 0; --i) {
                addDisplayObjectToView(childViews[i], 0);
            }
			
		}
		
		private void assignParentView() {
			if(_parentView != null) {
				_parentView.onChildViewInitialized(this);
			}
		}

		/// <summary>
		/// Each queued pair goes back through addListener, which now binds it because the element
		/// is assigned.
		/// </summary>
		private void bindEventsInStack() {
			if(_unboundEventTypesToCallbacks != null) {
				for(int i = 0; i < _unboundEventTypesToCallbacks.Count; i++) {
					addListener(_unboundEventTypesToCallbacks[i].Key, _unboundEventTypesToCallbacks[i].Value);
				}
				_unboundEventTypesToCallbacks.Clear();
				_unboundEventTypesToCallbacks = null;
			}
		}
		
		/// <summary>
		/// Each entry is removed before it is triggered, and each is replayed without bubbling and
		/// with its data cleared afterwards.
		/// </summary>
		private void triggerEventsInStack() {
			if(_untriggeredEventTypesToData != null) {
				while(_untriggeredEventTypesToData.Count > 0) {
					DataEvent triggerData = _untriggeredEventTypesToData[0];
					_untriggeredEventTypesToData.RemoveAt(0);
					triggerEvent(triggerData.type as string, triggerData.data, false, true);
				}
				_untriggeredEventTypesToData.Clear();
				_untriggeredEventTypesToData = null;
			}
		}

		/// <summary>
		/// Ensures Dispose runs at most once.
		/// </summary>
		public override void OnDestroy(bool calledFromOnDestroy=false) {
			if(!_isDisposed) {
				Dispose(calledFromOnDestroy);
			}
		}

		public virtual void Dispose(bool calledFromOnDestroy=false) {
			if(_isDisposed) {
				return;
			}
			bubbleToContext(this, false, false);
			// The element is detached without being disposed by the parent, because this view
			// disposes its own element below.
			removeFromParentView();

			unbindAllEvents();

			if(_childViews != null) {
				_childViews.Clear();
				_childViews = null;
			}
			
			_numChildViews = 0;
			
			if(_elementInternal != null) {
				_elementInternal.Dispose(calledFromOnDestroy);
			}
			// Set last, so initialize and onViewFailed become no-ops after this.
			_isDisposed = true;
		}

		public string toString() {
			return element != null ? element.name : string.Empty;
		}

		public string name {	
			get {
				return _name;}
			set {
				_name = value;
				if(_elementInternal != null) {
					_elementInternal.name = name;
				}
			}
		}

		/// <summary>
		/// A name containing "instance", such as "item instance 3", counts as unnamed, so UIView
		/// does not key it by name.
		/// </summary>
		public bool isNamed {
			get {
				return _name != null && _name.IndexOf("instance") < 0;
			}
		}

		public bool isDisposed {
			get {
				return _isDisposed;
			}
		}

		public uint numChildViews {
			get {
				return _numChildViews;
			}
		}

		public Rect bounds {
			get {
				return _elementInternal.getBounds((IDisplayElement)_elementInternal);
			}
		}

		public string nodeName {
			get {
				return _nodeName;
			}
			// An empty string is ignored and the current node name stays.
			set {
				if(value != string.Empty) {
					_nodeName = value;
				}
			}		
		}

		/// <summary>
		/// Each argument is appended with a leading space, so "button" plus "big" gives "button
		/// big".
		/// </summary>
		public void appendToNodeName(params string[] stringArgs) {
			foreach (string s in stringArgs) {
				_nodeName += " " + s;
			}
		}

		/// <summary>
		/// With no classification given, the view's node name is used for the sound lookup.
		/// </summary>
		public void playSFX(string eventName, string nodeClassification = null, int loops = 0) {

			if(string.IsNullOrEmpty(nodeClassification)) {
				nodeClassification = _nodeName;
			}
            Slingshot.Audio.GameAudioManager.Instance.playSoundsForEvent(eventName, nodeClassification, loops);
		}

		public virtual void onAddedToView(View view) {
		}

		public virtual void onRemovedFromView(View view) {
		}

		virtual public DisplayElement element {
			get {
				return _elementInternal;
			}
			set {
				_element = value;
			}
		}

		/// <summary>
		/// The search starts with this view itself and matches the exact type only, not subclasses.
		/// </summary>
		public View getFirstParentViewOfClass(Type theClass) {
			for (View view = this; view != null; view = view.parentView)
			{
				if (view.GetType() == theClass)
					return (View) view;
			}
			
			return null;
		}

		public View parentView{
			get {
				return _parentView;
			}
		}

        public bool shouldTickChildren {
            set { _shouldTickChildViews = value; } 
        }

		/// <summary>
		/// The element is re-parented with the view; a null parent clears the element's parent too.
		/// </summary>
		protected void changeParentView(View parent) {
			_parentView = parent;
			element.parent = parent != null ? _parentView.element : null;
		}

		public List<View> childViews {
			get {
				if(_childViews != null) {
					return _childViews;
				}
				return null;
			}
		}
		
		public bool hasChildViews {
			get {
				return _childViews != null && _childViews.Count > 0;
			}
		}
		

		public int getChildDisplayObjectIndex(View childView) {
			return element.getChildIndex(childView.element);
		}
		
		/// <summary>
		/// A view that already has a parent is first detached without disposing its element.
		/// </summary>
		public virtual void addChildView(View view, int index=-1, bool addDisplayObject = true) {
			if(view.parentView != null) {
				view.parentView.removeChildView(view, false);
			}
			
			if(_childViews == null) {
				_childViews = new List<View>();
			}
			
			if(index > -1) {
				// An out-of-range index is clamped: with 3 children, index 10 inserts at 3. -1
				// appends.
				index = Mathf.Min(index, _childViews.Count);
				_childViews.Insert(index, view);
			} else {
				_childViews.Add(view);
			}
			
			_numChildViews++;
			
			if(addDisplayObject) {
				// The child's element is added at once if the child is ready, and otherwise when
				// the child fires INITIALIZED.
				view.callWhenInitialized(addDisplayObjectToView, view, index);
			}
			
			view.changeParentView(this);
			view.onAddedToView(this);
		}

		/// <summary>
		/// Called through callWhenInitialized, so args holds the view and a boxed int index.
		/// </summary>
		private void addDisplayObjectToView(params object[] args) {
			View view = (View)args[0];
			int index = (int)args[1];

			if(view == null) {
				Lanmefen.Logging.Logger.LogError(LogGroups.Display,"View can not be null, invalid view passed to addDisplayObjectToView.");
				return;
			}

			if(_elementInternal != null && view.element != null && element != null && !element.contains(view.element)) {
				if(index >= 0) {
					// The index is clamped to the element's current child count.
					element.addChildAt(view.element, Mathf.Min(index, element.numChildren));
				} else {
					element.addChild(view.element);
				}
			}
		}
		
		/// <summary>
		/// _numChildViews is decremented only if the view was actually in the list.
		/// </summary>
		public virtual void removeChildView(View view, bool removeElement=true) {
			if(_childViews == null) {
				return;
			}
			
			if(_childViews.Remove(view))
				_numChildViews--;
			
			// Only this path clears the child's parent link, and it keeps the element alive. With
			// removeElement true the element is removed and disposed by the element itself.
			if(removeElement == false) {
				view.changeParentView(null);
			}

			view.onRemovedFromView(this);
			
			if(view.isElementAssigned(false)) {
				IDisplayElement childElement = view.element;
				if(_elementInternal != null && childElement != null) {
					if(removeElement) {
						_elementInternal.removeChild(childElement);
					} else {
						_elementInternal.removeChildWithoutDisposing(childElement);
					}
				}
			}
		}

		public void removeFromParentView(bool removeElement = false) {
			if(_parentView == null) {
				return;
			}
			_parentView.removeChildView(this, removeElement);
		}
		
		/// <summary>
		/// Always removes the first child with disposal until the list is empty.
		/// </summary>
		public void removeAllChildViews() {
			if(_childViews == null) {
				return;
			}
			
			while (_childViews.Count > 0)    
			{
				removeChildView(_childViews[0], true);
			}
		}

		/// <summary>
		/// Searches the element hierarchy by name and returns the view linked to the matching
		/// element.
		/// </summary>
		public View getChildViewByName(string name, bool searchChildren=true) {
			IDisplayElement childElement = element.getChildElementByName(name, true);
			return childElement != null ? childElement.view : null;
		}

		/// <summary>
		/// Breadth-first search over the view tree, starting with this view itself and walking
		/// children up to numChildViews.
		/// </summary>
		public View findChildViewByDisplayElementName(string name) {
			View view = null;
			List<View> searchResults = new List<View>();
			searchResults.Add(this);

			while(searchResults.Count > 0) {	
				view = searchResults[0];
				searchResults.Remove(view);
				if(view.element.name == name) {
					return view;
				}

				for(int i = 0; i < view.numChildViews; i++) {
					searchResults.Add(view.childViews[i]);
				}
			}
			return null;
		}

		/// <summary>
		/// Depth-first search that pops from the end of a copy of the children and excludes this
		/// view. It matches subclasses and interfaces, and goes below direct children only when
		/// shouldSearchChildren is set.
		/// </summary>
		public T findChildView<T>(bool shouldSearchChildren = false) where T : class {  
			View view = null;
			Type t = typeof(T);
			
			if (hasChildViews) {
				List<View> results = new List<View>(_childViews);
				
				while (results.Count > 0) {
					view = results[results.Count - 1];
					results.RemoveAt(results.Count - 1);

					if (t.IsAssignableFrom(view.GetType())) {
						return view as T;
					}
					
					if (view.hasChildViews && shouldSearchChildren) {
						results.AddRange(view.childViews);
					}
				}
			}
			
			return null;
		}

		/**
			Will find all views of the filter class (and any children that are of that class) and 
			return them in a list.
			@param shouldSearchChildren=false Default to false, no searching children views.
		*/
		public List<T> findAllChildViews<T>(bool shouldSearchChildren = false) where T : class { 
			View view = null;
			Type t = typeof(T);
			List<T> foundViews = new List<T>();
			if (hasChildViews) {
				List<View> results = new List<View>(_childViews);

				while (results.Count > 0) {
					view = results[results.Count - 1];
					results.RemoveAt(results.Count - 1);

					if (t.IsAssignableFrom(view.GetType())) {
						foundViews.Add(view as T);
					}

					// Same traversal as findChildView, but it collects every match instead of
					// returning the first.
					if (shouldSearchChildren && view.childViews != null) {
						results.AddRange(view.childViews);
					}
				}
			}

			return foundViews;
		}
		
		/// <summary>
		/// Inserts the child's element at the child's position in childViews. A child at position 2
		/// goes to min(2, numChildren).
		/// </summary>
		public virtual void onChildViewInitialized(View view) {
			// Add custom built views (along with its intermediate empty non-custom game objects)
			if(_element != null) {
				int childViewIndex = childViews.IndexOf(view);						
				addDisplayObjectToView(view, childViewIndex);
			}
		}

		public virtual void hide() {
			if(isElementAssigned(false)) {
				_elementInternal.visible = false;
			}
		}

		public virtual void show() {
			if(isElementAssigned(false)) {
				_elementInternal.visible = true;
			}
		}

		/// <summary>
		/// Before an element exists, the pair is only queued and bindEventsInStack adds it later.
		/// The map key is still created here, so hasBoundEvent becomes true.
		/// </summary>
		public virtual void addListener(string eventType, EventCallback callback) {
			if(_eventTypeToCallbacks == null) {
				_eventTypeToCallbacks = new Dictionary<string, List<EventCallback>>();
			}

			if(!_eventTypeToCallbacks.ContainsKey(eventType)) {
				_eventTypeToCallbacks.Add(eventType, new List<EventCallback>());
			}

			// The duplicate check covers only callbacks already bound.
			if(_eventTypeToCallbacks[eventType].IndexOf(callback) >= 0) {
				// Callback arleady exists as listener, do not add again!
				return;
			}
			
			if(isElementAssigned(false))  {
				_eventTypeToCallbacks[eventType].Add(callback);
				_elementInternal.addEventListener(eventType, callback);
			} else {
				if(_unboundEventTypesToCallbacks == null) {
					_unboundEventTypesToCallbacks = new List<KeyValuePair<string, EventCallback>>();
				}
				
				_unboundEventTypesToCallbacks.Add(
						new KeyValuePair<string, EventCallback>(eventType, callback)
						);
			}
		}

		/// <summary>
		/// A callback found among bound listeners is unbound from the element. Otherwise every
		/// queued pair holding that callback is dropped, whatever its event type.
		/// </summary>
		public virtual void removeListener(string eventType, EventCallback callback) {
			if(hasBoundEvent(eventType) && callback != null) {
				int index = _eventTypeToCallbacks[eventType].IndexOf(callback);
				if(index >= 0) {
					if(isElementAssigned(false) && _elementInternal != null) {
						_elementInternal.removeEventListener(eventType, callback);
					}
					_eventTypeToCallbacks[eventType].RemoveAt(index);
				} else if(_unboundEventTypesToCallbacks != null) {
					_unboundEventTypesToCallbacks.RemoveAll(
						x => x.Value == callback
						);
				}
			}
		}

		public bool hasBoundEvent(string eventType) {
			return _eventTypeToCallbacks != null && _eventTypeToCallbacks.ContainsKey(eventType);
		}

		/// <summary>
		/// Clears every element listener, not only the ones recorded here, and drops the queued
		/// pairs too.
		/// </summary>
		public void unbindAllEvents() {
			if(_eventTypeToCallbacks != null) {
				if(_element != null) {
					_element.removeAllEventListeners();
				}

				_eventTypeToCallbacks.Clear();
				_eventTypeToCallbacks = null;
			}

			if(_unboundEventTypesToCallbacks != null) {
				_unboundEventTypesToCallbacks.Clear();
				_unboundEventTypesToCallbacks = null;
			}
		}

		/// <summary>
		/// data_ must be null or a Dictionary&lt;string, object&gt;, because "targetView" is set to
		/// this view in it before dispatch.
		/// </summary>
		public void triggerEvent(string eventType, object data_ = null, bool bubbles = false, bool clearData = true) {
			if(isElementAssigned(false)) {
                if (data_ == null) {
                    data_ = new Dictionary<string, object>();
                }

				Dictionary<string, object> dataDict = data_ as Dictionary<string, object>;
                if (dataDict.ContainsKey("targetView"))
                {
                    dataDict["targetView"] = this;
                }
                else {
                    dataDict.Add("targetView", this);
                }

                _elementInternal.dispatchEventWith(eventType, bubbles, new DataEvent(eventType, bubbles, data_));
                // With clearData, the caller's dictionary is emptied after dispatch, so listeners
                // must copy anything they keep.
                if (clearData) {
                    dataDict.Clear();
                    dataDict = null;
                }
			} else {
				if(_untriggeredEventTypesToData == null) {
					_untriggeredEventTypesToData = new List<DataEvent>();
				}
				
				// The bubbles flag is not kept, and the event replays later without bubbling.
				_untriggeredEventTypesToData.Add(new DataEvent(eventType, false, data_));
			}
		}

		/// <summary>
		/// Runs the callback right away once isReady is set. Before that, it waits for this view's
		/// INITIALIZED event.
		/// </summary>
		public void callWhenInitialized(CallWhenInitializedDelegate callback, params object[] args) {
			if(isReady) {
				callback(args);
			} else {
				// The wrapper unregisters itself before calling the callback, so each queued call
				// runs once.
				EventCallback onViewInitialized = delegate(IEvent obj) {
					removeCallWhenInitialized(callback);
					callback(args);
					return;
				};
				if(_onInitializeCallbacks == null) {
					_onInitializeCallbacks = new Dictionary<CallWhenInitializedDelegate, EventCallback>();
				}
				// Registering the same delegate again replaces its stored wrapper.
				if(_onInitializeCallbacks.ContainsKey(callback)) {
					_onInitializeCallbacks[callback] = onViewInitialized;
				} else {
					_onInitializeCallbacks.Add(callback, onViewInitialized);
				}
				addListener(ViewEvents.INITIALIZED, onViewInitialized);
			}
		}

		/// <summary>
		/// Uses the stored wrapper to unbind the INITIALIZED listener, then forgets the delegate.
		/// </summary>
		public void removeCallWhenInitialized(CallWhenInitializedDelegate callback) {
			if(_onInitializeCallbacks != null && _onInitializeCallbacks.ContainsKey(callback)) {
				if(_onInitializeCallbacks[callback] != null) {
					removeListener(ViewEvents.INITIALIZED, _onInitializeCallbacks[callback]);
				}
				_onInitializeCallbacks.Remove(callback);
			}
		}

		public void setAssetPacks(Dictionary<string, IAssetPack> assetPacks) {
			_assetPacks = assetPacks;
		}

		public Dictionary<string, IAssetPack> getAssetPacks() {
			return _assetPacks;
		}

		public void addAssetReference(IAssetReference assetReference) {
			_assetReferences.Add(assetReference);
		}

		public List<IAssetReference> getAssetReferences() {
			return _assetReferences;
		}

		public bool isReady {
			get {
				return _isReady;
			}
		}

		public virtual void onEnable() { }

		/// <summary>
		/// Afterwards, getAssetReferences and getAssetPacks return null.
		/// </summary>
		public void releaseData() {
			if(_assetReferences != null) {
				_assetReferences.Clear();
				_assetReferences = null;
			}

			if(_assetPacks != null) {
				_assetPacks.Clear();
				_assetPacks = null;
			}
		}
	}
}
