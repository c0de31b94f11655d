using UnityEngine;
using Slingshot.Assets;
using Torlador.Assets;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
	/// <summary>
	/// Holds one display element, either built from an asset reference or taken from a view, and
	/// scales it to the anchor size. Pack retain and release happen only when the content came from
	/// an asset reference, not from a view.
	/// </summary>
	public class AnchorView : View
	{
		private IDisplayDescriptionRepository _displayDescriptionRepository;
		private IDisplayObjectBuilderFactory _displayObjectBuilderFactory;

		private Rect _targetBounds;
		private IDisplayElement _anchoredElement;
		private View _anchoredView;
		private Point _anchorAlignment;

		private bool _alignDisplayObject;
		private float _anchorWidth;
		private float _anchorHeight;

		private IDisplayObjectBuilder _currentBuilder;
		private IAssetReference _currentAssetReference;

		///This action gets called when the asset has finished loading
		public System.Action onAssetLoaded;

		private CallWhenInitializedDelegate onAnchoredViewInitializedDelegate;

		[Inject]
		public AssetManager _assetManager {get; set;}

		public AnchorView ()
		{
		}

		/// This call sets up the anchor with a generic display object.
		public virtual void setup(IDisplayElement element,
		                  IDisplayDescriptionRepository displayDescriptionRepository,
		                  IDisplayObjectBuilderFactory displayObjectBuilderFactory,
		                  float anchorWidth=0, float anchorHeight=0,
		                  float horizontalAlignment=0f, float verticalAlignment=0f, 
		                  bool restrictMaxScale = false, bool alignDisplayObject=true)
		{
			// The element must be a DisplayElement whose displayObject is a GameObject; any other
			// implementation throws here.
			base.setup(((element as DisplayElement).displayObject as GameObject).name, false);

			_anchorWidth = anchorWidth;
			_anchorHeight = anchorHeight;

			RectTransform tf = (element as DisplayElement).displayObject.GetComponent<RectTransform>();
			// The alignment arguments become the pivot in the 0..1 range, so 0,0 pins the
			// bottom-left corner and 0.5,0.5 the centre.
			tf.pivot = new Vector2(horizontalAlignment, verticalAlignment);

			// Cached once so the same delegate instance is passed to callWhenInitialized, which
			// lets it be matched again when the callback is removed.
			onAnchoredViewInitializedDelegate = onAnchoredViewInitialized;

			_displayDescriptionRepository = displayDescriptionRepository;
			_displayObjectBuilderFactory = displayObjectBuilderFactory;

			// Layout bounds are fixed to the element size at setup time and do not follow later
			// resizing.
			_targetBounds = new UnityEngine.Rect (0, 0, element.width, element.height);
			_anchorAlignment = new Point ();
		}

		public GameObject getAnchoredGameObject()
		{
			if(_anchoredElement!=null) return (_anchoredElement as DisplayElement).displayObject;

			return null;
		}

		/// Returns height of layout area set by setup
		public float layoutHeight
		{
			get{ return _targetBounds.height; }
		}

		/// Returns width of layout area set by setup
		public float layoutWidth
		{
			get{ return _targetBounds.width; }
		}

		/// Set an asset as the thing this anchor displays.
		public void setAsset(string library, string name, string pack=null)
		{
			setAssetByReference(new AssetReference(library, name, pack));
		}


		/// Set an asset as the thing this anchor displays.
		public int setAssetByReference(IAssetReference assetReference)
		{
			IDisplayObjectBuilder displayObjectBuilder = null;

			// A null reference, or one equal to the current reference, starts no new build and the
			// method returns -1; a build already in flight goes on.
			if (assetReference != null && (_currentAssetReference == null || !_currentAssetReference.equals(assetReference)))
			{
				_currentAssetReference = assetReference;
				displayObjectBuilder = DisplayObjectBuilderUtils.createBuilderForAssetReference(_currentAssetReference, _displayDescriptionRepository, _displayObjectBuilderFactory, null);
			}

			// Callbacks on a build already in flight are detached so a late result cannot replace
			// the newer asset.
			if (_currentBuilder != null && displayObjectBuilder != null)
			{
				_currentBuilder.onCompleted = null;
				_currentBuilder.onFailed = null;
			}

			if (displayObjectBuilder != null)
			{
				_currentBuilder = displayObjectBuilder;
				_currentBuilder.onCompleted = onAssetBuilt;
				_currentBuilder.onFailed = onAssetBuildFailed;

				// A fresh GameObject is created for every build; the builder fills it and hands it
				// back in onAssetBuilt.
				GameObject go = DisplayElementUtils.createEmptyGameObject("anchorView_setAssetByReference", _currentBuilder.displayElementType, null);
				_currentBuilder.build(go);
			}
			else
			{
				return -1;
			}

			return 0;
		}

		// called when our asset is hooked up to this view
		protected void onAssetBuilt(IDisplayObjectBuilder request)
		{
			IDisplayElement displayElement = request.displayElement;
			// Cleared first so a later clear or setAssetByReference does not detach callbacks from
			// a builder that has already finished.
			_currentBuilder = null;

			//keep a ref to the asset reference
			IAssetReference currentAssetRef = _currentAssetReference;
			// setDisplayElement is called with disposeExisting true but does not remove earlier
			// children, so call clear before loading again.
			setDisplayElement(displayElement, false, true);

			//reset ref
			_currentAssetReference = currentAssetRef;

			// A view-backed anchor is skipped, which keeps this retain balanced with the release
			// in clear, since clear only releases when no view is anchored.
			if(_anchoredView == null)
			{
				//retain a use of each pack
				string[] pack = _currentAssetReference.pack.Split(new char[] {','});
				for (uint i = 0; i < pack.Length; i++)
				{
					IAssetPack assetPack = _assetManager.getAssetPack(pack[i]);
					// Only loaded packs are retained; clear makes the same check before releasing.
					if (assetPack.getStatus() == AssetPackStatus.LOADED)
					{
						assetPack.retain();
					}
				}
			}

			System.Collections.Generic.Dictionary<string, object> eventData = new System.Collections.Generic.Dictionary<string, object>();
			eventData["element"] = displayElement;
			// Listeners receive the new element under the "element" key.
			triggerEvent("Anchor_Load_Complete", eventData, false, true);

			if(onAssetLoaded != null)
			{
				onAssetLoaded();
			}
		}

		//somehow our thing is not loaded
		protected void onAssetBuildFailed(IDisplayObjectBuilder request, string errorMessage)
		{
			Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Display, "Anchor failed to build its asset: " + errorMessage, this);
			_currentBuilder = null;
			_currentAssetReference = null;
		}

		/// This sets a display element as the core of the anchor
		/// If this anchor is already set with another display element, call "clear" first.</br>
		public void setDisplayElement(IDisplayElement displayElement, bool bForceAlignment=false, bool disposeExisting=true)
		{
			if (displayElement != null)
			{
				_anchoredElement = displayElement;

				float newScaleX = 1f;
				float newScaleY = 1f;

				if (_anchorWidth>0 && _anchoredElement.width>0)
				{
					// Stretch to the anchor size, e.g. an anchor width of 200 and an element width
					// of 100 give scaleX 2. A zero anchor size or a zero element size keeps a
					// scale of 1.
					newScaleX = _anchorWidth/_anchoredElement.width;
				}

				if (_anchorHeight>0 && _anchoredElement.height>0)
				{
					newScaleY = _anchorHeight/_anchoredElement.height;
				}

				_anchoredElement.scaleX = newScaleX;
				_anchoredElement.scaleY = newScaleY;

				// Adds the element only if it has no parent, so an element already parented
				// elsewhere is scaled but not moved under this anchor.
				if(displayElement.parent == null && ((Component)element).gameObject != null)
				{
					element.addChild(displayElement);
				}
			}
			else
			{
				Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Display, "Handed an empty display object to the anchor", this);
			}
		}

		/// If this anchor is already set with another display element, call "clear" first.
		public void setView(View view, bool disposeExisting = true)
		{
			// The view and disposeExisting are handed back as args[0] and args[1] in
			// onAnchoredViewInitialized.
			view.callWhenInitialized(onAnchoredViewInitializedDelegate, view, disposeExisting);

			_anchoredView = view;
		}

		// called when our view is hooked up to this view
		private void onAnchoredViewInitialized(params object[] args)
		{
			View viewToRelease = args [0] as View;
			bool disposeExisting = (bool)args [1];

			// The existing element is not disposed when the same view is anchored again.
			setDisplayElement(viewToRelease.element, false, disposeExisting && _anchoredView != viewToRelease);
			addChildView(viewToRelease);
			_anchoredView = viewToRelease;
		}

		/// Clears the anchor tag
		// calledFromOnDestroy is true if called from onDestroy() of gameObject on which AnchorView script is hooked
		public void clear(bool disposeExisting=true, bool calledFromOnDestroy=false)
		{
			if(_anchoredView != null)
			{
				if(disposeExisting)
				{
					_anchoredView.Dispose(calledFromOnDestroy);
				}
				else
				{
					_anchoredView.removeFromParentView(false);
				}

				// Also unregisters the pending initialization callback, so a view that finishes
				// initializing later does not reattach itself.
				safelySetAnchoredViewToNull();
			}
			else if(_currentAssetReference != null && _currentBuilder == null)
			{
				//release the packs retained when the asset was built
				string[] pack = _currentAssetReference.pack.Split(new char[] {','});
				for (uint i = 0; i < pack.Length; i++)
				{
					IAssetPack assetPack = _assetManager.getAssetPack(pack[i]);
					if (assetPack.getStatus() == AssetPackStatus.LOADED)
					{
						assetPack.release();
					}
				}
			}

			// Runs for both views and assets and removes every child of the anchor element, not
			// only the anchored one.
			element.removeAllChildren(disposeExisting, calledFromOnDestroy);

			if(_currentBuilder != null)
			{
				_currentBuilder.onCompleted = null;
				_currentBuilder.onFailed = null;
			}

			_currentBuilder = null;
			_currentAssetReference = null;
			_anchoredElement = null;
		}

		public void safelySetAnchoredViewToNull()
		{
			if(_anchoredView != null)
			{
				_anchoredView.removeCallWhenInitialized(onAnchoredViewInitialized);
				_anchoredView = null;
			}
		}

		public override void removeChildView(View view, bool removeElement=true)
		{
			// Keeps _anchoredView from pointing at a view that is no longer a child of the anchor.
			if(view == _anchoredView)
			{
				safelySetAnchoredViewToNull();
			}

			base.removeChildView(view, removeElement);
		}

		public bool alignDisplayObject
		{
			set{_alignDisplayObject = value;}
		}

		public float targetWidth
		{
			get{ return _targetBounds.width;}
		}

		public Rect targetBounds
		{
			get { return _targetBounds; }
		}

		public Point position
		{
			get {return null;}
		}

		public void changePosition(Point position)
		{
			element.x = position.x;
			element.y = position.y;
		}

		// Returns the bounds of this view's element
		public Rect layoutBounds
		{
			get
			{
				if(_element != null)
				{
					return _element.getBounds(_element);
				}
				return new Rect(0f, 0f, 0f, 0f);
			}
		}

		public void updatePosition()
		{

		}

		public IAssetReference currentAssetReference
		{
			get
			{
				return _currentAssetReference;
			}
		}

		public Point anchorAlignment
		{
			get
			{
				return _anchorAlignment;
			}
		}

		public override void Dispose (bool calledFromOnDestroy = false)
		{
			// calledFromOnDestroy is true if called from onDestroy() of gameObject on which AnchorView script is hooked
			clear(true, calledFromOnDestroy);
			// clear runs before the base Dispose while the element and its children still exist.
			base.Dispose(calledFromOnDestroy);
		}

		/// Clear existing asset reference without disposing of associated asset.
		public void clearCurrentAssetReference()
		{
			_currentAssetReference = null;
		}

		public View anchoredView
		{
			get
			{
				return _anchoredView;
			}
		}

		public IDisplayElement anchoredElement
		{
			get
			{
				return _anchoredElement;
			}
		}

		public IDisplayDescriptionRepository displayDescriptionRepository
		{
			set{ _displayDescriptionRepository = value; }
		}

		public IDisplayObjectBuilderFactory displayObjectBuilderFactory
		{
			set{ _displayObjectBuilderFactory = value; }
		}
	}
}
