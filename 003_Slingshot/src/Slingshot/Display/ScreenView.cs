/*
 * Builds a screen from a content layer, a UI layer above it and a dialog manager layer, and
 * finishes initializing only after all of them report ready. setup creates or adopts the two
 * layers, binds each layer's events to this screen and counts pending layers. When the count
 * reaches zero, the UI layer is raised and the dialog manager is created on the main thread
 * through Loom, which adds one more pending layer. When that layer reports in, the screen
 * dispatches readiness and screenViewCreatedSignal, unless autoInitialize let the base dispatch
 * happen normally. While in the view tree, it pauses the content layer when pausing dialogs exist
 * and hides both layers behind full-screen dialogs.
 */
using Slingshot.Core;
using Lanmefen.Util;
using UnityEngine;
using strange.extensions.signal.impl;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;
using strange.extensions.injector.api;
using IEvent = strange.extensions.dispatcher.eventdispatcher.api.IEvent;

namespace Slingshot.Display
{

	public class ScreenView : ContainerView, IPauseHandler {

		#region Public Members
		[Inject]
		public IGame _game { get; set; }
		[Inject]
		public MainViewManager _mainViewManager { get; set; }
		
		public Signal screenViewCreatedSignal = new Signal();
		#endregion

		#region Private Members

		private bool _paused = false;
		private ScreenLayerView _contentLayer;
		private ScreenLayerView _uiLayer;
		private UIDialogViewManager _dialogManager;
		private bool _initializeWhenLayersAreInitialized;
		/// <summary>
		/// Pending-layer counter: reset to 0 in setup, raised for each layer awaited and lowered by
		/// each initialization callback.
		/// </summary>
		private int _numLayersLeftToInitialize;
		/// <summary>
		/// Delegates are stored once in setup so the same instances go to addListener and
		/// removeListener.
		/// </summary>
		private EventCallback onPauseViewEventDelegate;
		private EventCallback onResumeViewEventDelegate;
		private EventCallback onDialogOpenedDelegate;
		private EventCallback onDialogClosedDelegate;
		private CallWhenInitializedDelegate onLayerInitializedDelegate;

		#endregion

		#region Public Methods

		public virtual void setup(string name, bool isInteractive = false, ScreenLayerView contentLayer = null, ScreenLayerView uiLayer = null, bool autoInitialize = false) {
			base.setup(name, isInteractive);
			onPauseViewEventDelegate = onPauseViewEvent;
			onResumeViewEventDelegate = onResumeViewEvent;
			onDialogOpenedDelegate = onDialogOpened;
			onDialogClosedDelegate = onDialogClosed;
			onLayerInitializedDelegate = onLayerInitialized;

			// Create content and UI layers if they have not been passed
			_numLayersLeftToInitialize = 0;
			// A null argument gets a fresh ScreenLayerView named content; a passed layer is used
			// as it is.
			if (contentLayer == null) {
				_contentLayer = DisplayElementUtils.createView<ScreenLayerView>("emptyView");
				_contentLayer.setup("content");
			} else {
				_contentLayer = contentLayer;
			}
			if (uiLayer == null) {
				_uiLayer = DisplayElementUtils.createView<ScreenLayerView>("emptyView");
				_uiLayer.setup("UI");
			} else {
				_uiLayer = uiLayer;
			}
			setupContentAndUILayers();

			// Read only by initializeIfDialogManagerIsReady, which runs after the Loom-queued
			// dialog manager reports in.
			_initializeWhenLayersAreInitialized = !autoInitialize;
		}	

		#endregion

		#region Layer management

		private void setupContentAndUILayers() {
			// Create the two main layers; held at one extra count until both are set up
			_numLayersLeftToInitialize++;
			setupLayer(_contentLayer);
			setupLayer(_uiLayer);
			// Releases the extra count. If both layers were already initialized, the count goes 1,
			// 2, 1, 2, 1, 0 and reaches zero here; otherwise it stays above zero until the last
			// layer callback, so the dialog manager is not created before both layers are added.
			onLayerInitialized();
		}
		private void createDialogManager() {
			var obj = DisplayElementUtils.createEmptyGameObject("dialogManager");
			_dialogManager = obj.AddComponent<UIDialogViewManager>();
			_dialogManager.setupDialog(null, "dialogManager", obj, 0, 1);
			// The dialog manager's root view counts as one more pending layer;
			// onDialogManagerInitialized releases it.
			_numLayersLeftToInitialize++;
			// The root view is passed as the callback argument so the handler can attach it as a
			// child.
			_dialogManager.rootView.callWhenInitialized(onDialogManagerInitialized, _dialogManager.rootView as ScreenLayerView);
		}
		protected void onDialogManagerInitialized(params object[] args) {
			// A missing or non-ScreenLayerView argument skips attaching the layer but still
			// releases the count.
			var layer = (args is System.Array && args.Length > 0) ? args[0] as ScreenLayerView : null;
			if (layer != null) {
				addChildView(layer);
				layer.setScreenEventHandler(this);
			}
			_numLayersLeftToInitialize--;
			initializeIfDialogManagerIsReady();
		}
		/// <summary>
		/// With autoInitialize false, the base dispatch is held back here and made instead by
		/// initializeIfDialogManagerIsReady once every layer is ready.
		/// </summary>
		public override void dispatchReadyForInitialization() {
			if (!_initializeWhenLayersAreInitialized) {
				base.dispatchReadyForInitialization();
			}
		}
		protected void setupLayer(ScreenLayerView layer) {

			// Add child view
			addChildView(layer);

			// Bind view events
			layer.setScreenEventHandler(this);

			// Dispatch layer setup complete events only if the layers were not initialized yet
			_numLayersLeftToInitialize++;
			// The count is raised before registering so the balance holds even if the callback
			// runs during this call.
			layer.callWhenInitialized(onLayerInitializedDelegate);
		}
		protected void onLayerInitialized(params object[] args) {
			_numLayersLeftToInitialize--;
			initializeIfLayersAreReady();
		}
		/// <summary>
		/// Wires all three layers, including the dialog manager root, so _dialogManager must
		/// already exist.
		/// </summary>
		protected void setupLayers() {
			setupLayer(_contentLayer);
			setupLayer(_uiLayer);
			setupLayer(_dialogManager.rootView as ScreenLayerView);
		}
		private void initializeIfDialogManagerIsReady() {
			// Needs zero pending layers and the held-back mode; with autoInitialize true this does
			// nothing.
			if (_numLayersLeftToInitialize == 0 && _initializeWhenLayersAreInitialized) {
				base.dispatchReadyForInitialization();
				screenViewCreatedSignal.Dispatch();
			}
		}
		protected void initializeIfLayersAreReady() {
			if (_numLayersLeftToInitialize == 0) {
				// Place the UI layer above the content layer
				_uiLayer.gameObject.transform.SetAsLastSibling();

				// Create the dialog manager from the main thread
				Loom.QueueOnMainThread(createDialogManager);
			}
		}

		#endregion

		#region View life cycle

		/// <summary>
		/// Each listener added here is removed in onRemovedFromView with the same delegate or
		/// method.
		/// </summary>
		public override void onAddedToView(View view) {
			base.onAddedToView(view);

			// Bind pause and resume events
			_game.rootView.addListener("GameEvent_APPLICATION_FOCUS_LOST", onPauseViewEventDelegate);
			_game.rootView.addListener("GameEvent_APPLICATION_FOCUS_GAINED", onResumeViewEventDelegate);
			addListener(ScreenViewEvents.PAUSE, onPauseViewEventDelegate);
			addListener(ScreenViewEvents.RESUME, onResumeViewEventDelegate);
			addListener("Dialog_OpenedInFront", onDialogOpenedDelegate);
			addListener("Dialog_Closed", onDialogClosedDelegate);
			// These signals are static on UIDialogView, so every ScreenView in the view tree
			// receives each dialog open and close.
			UIDialogView._dialogOpened.AddListener(onDialogOpenedInFront);
			UIDialogView._dialogClosed.AddListener(onDialogClosed);
		}

		public override void onRemovedFromView(View view) {
			base.onRemovedFromView(view);
			_game.rootView.removeListener("GameEvent_APPLICATION_FOCUS_LOST", onPauseViewEventDelegate);
			_game.rootView.removeListener("GameEvent_APPLICATION_FOCUS_GAINED", onResumeViewEventDelegate);
			removeListener(ScreenViewEvents.PAUSE, onPauseViewEventDelegate);
			removeListener(ScreenViewEvents.RESUME, onResumeViewEventDelegate);
			removeListener("Dialog_OpenedInFront", onDialogOpenedDelegate);
			removeListener("Dialog_Closed", onDialogClosedDelegate);
			UIDialogView._dialogOpened.RemoveListener(onDialogOpenedInFront);
			UIDialogView._dialogClosed.RemoveListener(onDialogClosed);
		}

		public override void Dispose (bool calledFromOnDestroy = false)
		{
			// The dialog manager gets the caller's flag and is disposed before the base teardown,
			// which always receives false.
			if (_dialogManager != null) {
				_dialogManager.Dispose (calledFromOnDestroy);
				_dialogManager = null;
			}

			base.Dispose (false);

			_contentLayer = null;
			_uiLayer = null;
		}

		#endregion 

		#region Pause and resume

		private void onPauseViewEvent(IEvent evnt = null) {
			isPaused = true;
			// The content layer pauses only if the main view manager reports at least one pausing
			// dialog; a focus loss with none pauses the screen but leaves the layer running.
			if(_contentLayer != null && _mainViewManager != null && _mainViewManager.NumOfPausingDialogs>0)
			{
				_contentLayer.paused = true;
			}
		}

		private void onResumeViewEvent(IEvent evnt = null) {
			isPaused = false;
			// The layer resumes only when no pausing dialogs remain.
			if(_contentLayer != null && _mainViewManager != null && _mainViewManager.NumOfPausingDialogs==0)
			{
				_contentLayer.paused = false;
			}
		}

		// Screens can be paused and resumed
		public bool isPaused { 
			get { 
				return _paused;
			}
			set {
				// Setting the current value does nothing. pause and resume here always return
				// true, so only canBeResumed can block: with visible dialogs, _paused stays true.
				if (_paused != value) {
					if (value) {
						bool success = pause ();
						if (success) {
							_paused = true;
						}
					} else {
						var canResume = canBeResumed();
						bool success = canResume && resume ();
						if (success) {
							_paused = false;
						}
					}
				}
			}
		}
		
		protected bool pause() {
			return true;
		}
		
		protected bool resume() {
			return true;
		}

		public bool canBeResumed() {
			// With no dialog manager, for example before the Loom-queued creation has run,
			// resuming is allowed.
			if (_dialogManager == null) {
				return true;
			}
			return _dialogManager.numVisibleDialogs==0;
		}

		#endregion

		#region UIDialogView setup
		
		public UIDialogViewManager dialogManager { 
			get { return _dialogManager; } 
		}

		#endregion
	
		#region View setup

		public void addUIView(UIView view, int index = -1) {
			// A view that has a parent is detached first; if the UI layer is null after Dispose,
			// the view is left detached.
			if (view.parentView != null) {
				view.removeFromParentView(false);
			}
			if (_uiLayer != null) {
				_uiLayer.addChildView(view, index);
			}
		}
		public IDisplayElement uiLayerElement {
			get {
				if (_uiLayer == null) {
					return null;
				}
				return _uiLayer.element;
			}
		}
		public void addContentView(View view, int index = -1) {
			if (view.parentView != null) {
				view.removeFromParentView(false);
			}
			// Unlike addUIView, this has no null check, so it needs the content layer to still
			// exist.
			_contentLayer.addChildView(view, index);
		}
		public IDisplayElement contentLayerElement {
			get {
				return _contentLayer.element; 
			}
		}

		#endregion 

		#region Dialog event handling

		private void setLayersBehindDialogVisible(bool visible) {
			if (visible) {
				if (_contentLayer != null) {
					_contentLayer.show();
				}
				if (_uiLayer != null) {
					_uiLayer.show();
				}
			} else {
				if (_contentLayer != null) {
					_contentLayer.hide();
				}
				if (_uiLayer != null) {
					_uiLayer.hide();
				}
			}
		}

		/// <summary>
		/// The event data must be a Dictionary&lt;string, object&gt;; a missing targetView shows
		/// both layers, and a full-screen one hides them.
		/// </summary>
		private void onDialogOpened(IEvent evnt) {
			var data = evnt.data as Dictionary<string, object>;
			var view = data.ContainsKey("targetView") ? data["targetView"] as UIDialogView : null;
			setLayersBehindDialogVisible(view != null ? !view.isFullScreen : true);
			if (evnt is IDataEvent) { (evnt as IDataEvent).stopPropagation(); }
		}
		private void onDialogClosed(IEvent evnt) {
			setLayersBehindDialogVisible(true);
			if (evnt is IDataEvent) { (evnt as IDataEvent).stopPropagation(); }
		}
		/// <summary>
		/// Overload for the static signal: after a close, visibility follows the front-most
		/// remaining dialog, and with no dialogs left both layers are shown.
		/// </summary>
		private void onDialogClosed(UIDialogView view) {
			if (_dialogManager != null && _dialogManager.numDialogs > 0) {
				var frontMostDialog = _dialogManager.frontMostDialog;
				setLayersBehindDialogVisible(frontMostDialog != null ? !frontMostDialog.isFullScreen : true);
			} else {
				setLayersBehindDialogVisible(true);
			}
		}
		/// <summary>
		/// The second call overrides the first whenever the manager has dialogs, so visibility ends
		/// up following the front-most dialog rather than the one just opened.
		/// </summary>
		private void onDialogOpenedInFront(UIDialogView view) {
			setLayersBehindDialogVisible(!view.isFullScreen);
			if (_dialogManager != null && _dialogManager.numDialogs > 0) {
				var frontMostDialog = _dialogManager.frontMostDialog;
				setLayersBehindDialogVisible(frontMostDialog != null ? !frontMostDialog.isFullScreen : true);
			}
		}

		#endregion
	}

}
