/*
 * Manages a stack of dialogs on one screen layer. setupDialog creates child layers in order: cover
 * layer and cover view, optional back particles, back dialog layer, front dialog layer, and
 * optional front particles. One dialog is front-most and is moved into the front layer once
 * initialized; earlier ones wait in the back layer. Removing the front-most promotes the last
 * child of the back layer. The cover view's alpha darkens the screen behind dialogs. The
 * back-particle render texture is reference counted by getReady/destroy calls. Events mark the
 * first dialog opening and the last one closing.
 */
#define SBLOG_ERROR
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Game;

namespace Slingshot.Display
{
	public class UIDialogViewManager : ViewManager
	{
        public const string EVENT_FIRST_DIALOG_OPENED = "UIDialog_FIRST_OPENED";
        public const string EVENT_LAST_DIALOG_CLOSED = "UIDialog_LAST_CLOSED";

        protected ScreenLayerView _coverLayer;
        protected CoverView _coverView;
        public ParticlesView _particleBackView;
        public ParticlesView _particleFrontView;
        RenderTexture _backParticleRenderTexture, _frontParticleRenderTexure;
        protected ScreenLayerView _backDialogLayer;
		protected ScreenLayerView _frontDialogLayer;
        protected UIDialogView _frontMostDialog;
        /// <summary>
        /// A particle layer index of -1 means no particle views exist, and both particle methods
        /// return at once.
        /// </summary>
        int _index, _particleLayerIndex, backParticleCount;

		public void setupDialog(ScreenLayerView uiLayer, string name, GameObject parent, int particleLayerIndex, int dialogIndex)
        {
            base.setup(name, parent);
			_index = dialogIndex;
            _particleLayerIndex = particleLayerIndex;
            initCover();

            // Without a particle layer, _particleBackView and _particleFrontView stay null.
            if (particleLayerIndex != -1)
            {
                _particleBackView = createChildLayerView<ParticlesView>("particles_back");
                _particleBackView.hide();
            }

            _backDialogLayer = createChildLayerView<ScreenLayerView>("dialog_layer");
            _frontDialogLayer = createChildLayerView<ScreenLayerView>("frontDialogLayer");

            if (particleLayerIndex != -1)
            {
                _particleFrontView = createChildLayerView<ParticlesView>("particles_front");
                _particleFrontView.hide();
            }
        }

        public void getReadyToShowParticlesInBack()
        {
            if (_particleLayerIndex == -1)
                return;
            if (_backParticleRenderTexture == null) 
            {
				
				// The count restarts at zero only when a new texture is created.
				backParticleCount = 0;
				// The texture is cleared to black in colour only, and the previous render target
				// is restored so other rendering is unaffected.
				RenderTexture temp = RenderTexture.active;
                _backParticleRenderTexture = RenderTexture.GetTemporary ((int)ScreenManager.width, (int)ScreenManager.height);
				Graphics.SetRenderTarget(_backParticleRenderTexture);
				GL.Clear (false, true, Color.black);
				Graphics.SetRenderTarget(temp);
				
                // The particle camera for this index is turned on and aimed at the texture; a
                // missing camera is skipped.
                if(Game.Game._particleCameras[_particleLayerIndex] != null)
                {
                    Game.Game._particleCameras[_particleLayerIndex].gameObject.SetActive(true);
                    Game.Game._particleCameras[_particleLayerIndex].targetTexture = _backParticleRenderTexture;
                }
                
                
                _particleBackView.setupTexture(_backParticleRenderTexture);
                _particleBackView.show();
            }
			
			// Every call adds one user. Example: two calls leave the count at 2, the first destroy
			// call drops it to 1 and keeps the texture, and the second frees it.
			backParticleCount ++;
        }

        public void destroyRenderTextureForBackParticles()
        {
            if (_particleLayerIndex == -1)
                return;
            // Must match getReadyToShowParticlesInBack calls one for one; the call that brings the
            // count to zero releases the texture, and the next getReadyToShowParticlesInBack makes a new one.
            backParticleCount --;
            if (backParticleCount == 0) 
            {
                if(_backParticleRenderTexture != null)
					RenderTexture.ReleaseTemporary(_backParticleRenderTexture);
                _backParticleRenderTexture = null;
                if(Game.Game._particleCameras[_particleLayerIndex] != null)
                {
                    // The camera is detached from the texture before the texture is released, then
                    // switched off.
                    Game.Game._particleCameras[_particleLayerIndex].targetTexture = null;
                    Game.Game._particleCameras[_particleLayerIndex].gameObject.SetActive(false);
                }
                _particleBackView.hideParticle ();
                _particleBackView.hide();
            }
        }

		public int getIndex()
		{
			return _index;
		}

		protected override ContainerView createRootView (string name, GameObject parent)
		{
			ScreenLayerView layer = DisplayElementUtils.createView<ScreenLayerView>(name, parent);
			layer.setup(name);
			return layer;
		}

        void initCover()
        {
            _coverLayer = createChildLayerView<ScreenLayerView>("dialogCoverLayer");
            _coverView = createChildLayerView<CoverView>("coverView");
        }
		
		public override void Dispose(bool calledFromOnDestroy = false)
		{
            // Only the dialog and cover layers are disposed here before the base dispose.
            _backDialogLayer.Dispose(calledFromOnDestroy);
			_backDialogLayer = null;
			
			_frontDialogLayer.Dispose(calledFromOnDestroy);
			_frontDialogLayer = null;

            _coverView.Dispose(calledFromOnDestroy);
            _coverView = null;

            _coverLayer.Dispose(calledFromOnDestroy);
            _coverLayer = null;
			
			base.Dispose(calledFromOnDestroy);
		}
		
		/// <summary>
		/// Same as openDialogInFront.
		/// </summary>
		public void openDialog(UIDialogView dialog, bool removeOtherDialogs = false, float coverViewAlpha = 0.85f)
		{
			openDialogInFront(dialog, removeOtherDialogs, coverViewAlpha);
		}
		
		public void openDialogInFront(UIDialogView dialog, bool removeOtherDialogs = false, float coverViewAlpha = 0.85f)
		{
            if (dialog == null)
                return;

            // The others are cleared before the cover is set, as closing the last of them hides it.
            if(removeOtherDialogs)
                removeAllDialogs();

            // For a full-screen dialog that is already initialized, the cover is removed at once.
            // For one still loading, the cover shows until the dialog initializes, then
            // callWhenInitialized hides it.
            if (dialog.isFullScreen) 
            {
                // Full-screen dialog
                if (dialog.isElementAssigned(false)) 
                {
					hideCoverView();
                } 
                else 
                {
					showCoverView(coverViewAlpha);
					dialog.callWhenInitialized(hideCoverView);
                }
            } 
            else
            {
                // Not full-screen dialog
				showCoverView(coverViewAlpha);
            }
			
			// The previous front dialog is pushed into the back layer and told it is behind.
			if(_frontMostDialog != null)
			{
				if(_backDialogLayer != null)
				{
					_backDialogLayer.addChildView(_frontMostDialog, -1, true);
					_frontMostDialog.onPlacedBehindFrontDialog();
				}
			}
			else if(_rootView!=null && numDialogs == 0)
			{
                _rootView.triggerEvent(EVENT_FIRST_DIALOG_OPENED,null,true,true);
			}
			
			// The dialog becomes front-most at once, but it enters the front layer and gets its
			// close listener only when initialized.
			_frontMostDialog = dialog;
			dialog.callWhenInitialized(moveDialogToFrontLayer, dialog);
		}
		
		private void moveDialogToFrontLayer(params object[] args)
		{
			UIDialogView dialog = args[0] as UIDialogView;
			
			// Check to make sure this dialog is still the front-most dialog. It is possible
			// that it will no longer be. For example, this dialog is no longer front-most
			// if over-eager-players open another dialog while this one is loading.
			if(dialog != _frontMostDialog)
				return;
			
			dialog.removeFromParentView (false);
			_frontDialogLayer.addChildView(dialog, -1, true);
			// This listener makes close() on the dialog lead to onDialogClosed and its removal.
			dialog.addListener("Dialog_Closed", onDialogClosed);
			dialog.onPlacedInFront();
		}
		
		public void openDialogInBack(UIDialogView dialog)
		{
			// With no dialogs at all, a dialog opened in back becomes the front dialog, with the
			// usual cover and first-dialog event.
			if(numDialogs == 0)
			{
				// No active dialogs -- open this dialog in front
				openDialogInFront(dialog);
			}
			else
			{
				_backDialogLayer.addChildView(dialog, 0,true);
				dialog.onPlacedBehindFrontDialog();
			}
		}
		
		private void onDialogClosed(strange.extensions.dispatcher.eventdispatcher.api.IEvent dataEvent)
		{
			// The close is relayed on the root view first; the closed dialog is then read from the
			// event data's "targetView" entry.
			rootView.triggerEvent("Dialog_Closed",null,false,true);
            var eventData = dataEvent.data as Dictionary<string,object>;
            UIDialogView targetView = eventData.ContainsKey("targetView") ? eventData["targetView"] as UIDialogView : null;
            if(targetView!=null)
            {
                removeDialog(targetView);
            }
		}

		public void removeDialog(UIDialogView dialog)
		{
			// _frontMostDialog is cleared before the next dialog is opened. openDialogInFront then
			// does not push the closing one into the back layer, and does not fire the
			// first-dialog event while the back layer still holds dialogs.
			if(dialog == _frontMostDialog && _backDialogLayer != null && _coverView != null)
			{
				// We're removing the currently visible dialog; setup the next dialog
				// in the chain
				_frontMostDialog = null;
                dialog.removeFromParentView(true);
			
				UIDialogView nextDialog = findNextDialog();
				if(nextDialog != null)
                {
                    openDialogInFront(nextDialog, false);
                }
                else
                {
					removeDialogComplete();
				}
                
			}
			else 
			{
                // A dialog that is not front-most is just detached, and the front dialog and cover
                // stay as they are.
                dialog.removeFromParentView(true);
			}
		}

		private void showCoverView(float alpha = 0.85f)
		{
            _coverView.alpha = alpha;
        }

		private void hideCoverView(params object[] args)
		{
            // Takes params so it can be passed to callWhenInitialized as a callback.
            _coverView.alpha = 0;
        }
		
		private void removeDialogComplete()
		{
			//display object cleanup
			if(_frontMostDialog == null && _frontDialogLayer.numChildViews == 0 && _backDialogLayer.numChildViews == 0)
				hideCoverView();
			
			//dispatch event when there's no more dialogs
			if(numDialogs == 0)
			{
                _rootView.triggerEvent(EVENT_LAST_DIALOG_CLOSED,null,true,true);
			}
		}

		public void removeAllDialogs()
		{
			// Each pass removes the front dialog and promotes the last back-layer dialog into the
			// slot. The loop ends once the back layer is empty and removeDialog leaves the slot
			// null. Example: a front dialog plus two behind takes three passes, and the last fires
			// EVENT_LAST_DIALOG_CLOSED.
			while(_frontMostDialog != null)
			{
				removeDialog(_frontMostDialog);
			}
		}

		private UIDialogView findNextDialog()
		{
			if(_backDialogLayer.numChildViews == 0)
				return null;
			// The last child of the back layer is the next dialog promoted.
			int index = (int)_backDialogLayer.numChildViews - 1;
			return _backDialogLayer.childViews[index] as UIDialogView;
		}
		
		public uint numVisibleDialogs
		{
			get
			{
				// Reports zero while suppressDialogs has hidden the back layer, whatever the
				// stored count.
				return _backDialogLayer.element.visible ? numDialogs : 0;
			}
		}
		
		public uint numDialogs
		{
			get
			{
				// The count is the back layer's children plus one for a front-most dialog.
				uint num = _backDialogLayer.numChildViews;
				
				if(_frontMostDialog != null)
				{
					num++;
				}

				return num;
			}
		}
		
		public void closeDialogInFront()
		{
			if(_frontMostDialog != null)
			{
				// close() raises "Dialog_Closed", which reaches onDialogClosed and removes the
				// dialog; with no front dialog nothing happens.
				_frontMostDialog.close();
			}
		}
		
		public UIDialogView frontMostDialog
		{
			get
			{
				return _frontMostDialog;
			}
		}

		internal int getDialogIndex(UIDialogView dialog)
		{
			if(dialog == _frontMostDialog)
			{
				// The front-most dialog counts as the top. Example: with two back dialogs and a
				// front one, the front gets index 2.
				return (int)numDialogs - 1;
			}
			else
			{
				return _backDialogLayer.getChildDisplayObjectIndex(dialog);
			}
		}

		public void suppressDialogs(bool suppressState)
		{
            // Suppression hides the cover and both dialog layers without removing any dialog.
            if(_coverLayer != null && _coverLayer.element != null)
                _coverLayer.element.visible = !suppressState;

            if(_backDialogLayer != null && _backDialogLayer.element != null)
                _backDialogLayer.element.visible = !suppressState;

			if(_frontDialogLayer != null && _frontDialogLayer.element != null)
                _frontDialogLayer.element.visible = !suppressState;

            // Unsuppressing runs the front dialog through openDialogInFront again, which reapplies
            // the cover and calls onPlacedInFront once the dialog is moved to the front layer.
            if(!suppressState && _frontMostDialog != null)
                openDialogInFront(_frontMostDialog);
        }


        internal CoverView coverView
		{
			get
			{
				return _coverView;
			}
		}


    }
}
