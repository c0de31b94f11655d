/*
 * Queues dialog views sorted by index and shows them one at a time over a cover view that fades in
 * before each dialog opens and fades out after it closes. Closing one dialog leads back into
 * showFTUEFlow, which either starts the next entry or, once the queue is empty, signals
 * completion. Along the way it shows, hides or brings forward the dialog in the
 * UIDialogViewManager that holds a dialog's target. setupDialog must run first, because it creates
 * the cover and the front dialog layer that the coroutines and onDialogInitialized use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

namespace Slingshot.Display
{
	public class FTUEDialogManager : ViewManager
	{
		private const float FTUE_COVER_VIEW_ALPHA = 0.85f; //BAND-2922 Fade In Fade Out on FTUE notes
		private const float FADE_RATE = 3f;

		protected CoverView _coverView;
		protected ScreenLayerView _dialogLayer;

		/// <summary>
		/// Pending dialogs, kept sorted by index. The head is the next one shown, and it is removed
		/// as soon as its fade-in starts.
		/// </summary>
		private List<FTUEDialogView> _dialogs = new List<FTUEDialogView>();
		/// <summary>
		/// The dialog on screen. It is set in onDialogInitialized and cleared after its close fade
		/// has finished.
		/// </summary>
		private FTUEDialogView _dialog;
		public Signal<FTUEDialogView> _dialogViewOpened = new Signal<FTUEDialogView>();
		public Signal<FTUEDialogView> _dialogViewClosed = new Signal<FTUEDialogView>();
		public Signal _ftueComplete = new Signal();
		private bool _showingFTUEFlow;
		private Canvas _uiLayerCanvas;
		private CanvasGroup _uiLayerCanvasGroup;
		private int _index;
		private bool _forceImmediateShow;
		public UIDialogViewManager dialogViewManager;


		/// <summary>
		/// The canvas lookups are skipped when uiLayer is null, but the cover and dialog layer are
		/// always created.
		/// </summary>
		public void setupDialog(ScreenLayerView uiLayer, string name, GameObject parent, int index, UIDialogViewManager dialogViewManager)
		{
			this.dialogViewManager = dialogViewManager;
			setup(name, parent);
			_index = index;

			if (uiLayer != null)
			{
				_uiLayerCanvas = uiLayer.element.GetComponent<Canvas>();
				_uiLayerCanvasGroup = uiLayer.element.GetComponent<CanvasGroup>();
			}

			initCover();

			_dialogLayer = createChildLayerView<ScreenLayerView>("frontDialogLayer");
		}

		private void initCover()
		{
			_coverView = createChildLayerView<CoverView>("coverView");
			_coverView.addCoverElementClickedListener(onCoverViewClicked);
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			if (_coverView != null)
			{
				_coverView.removeCoverElementClickedListener(onCoverViewClicked);
				_coverView.Dispose(false);
				_coverView = null;
			}
			_dialogLayer.Dispose(calledFromOnDestroy);
			_dialogLayer = null;
		}

		protected void showNextDialog()
		{
			// The coroutine removes the head of the queue synchronously, before its first yield,
			// so callers that need that entry must read it beforehand.
			StartCoroutine("showNextDialogInternal");
		}

		protected void closeCurrentDialog(float finalAlpha = 0)
		{
			StartCoroutine("closeCurrentDialogInternal", finalAlpha);
		}

		IEnumerator showNextDialogInternal()
		{
			if (_dialogs.Count == 0)
			{
				yield return null;
			}
			else
			{
				FTUEDialogView dialogToShow = _dialogs[0];
				_dialogs.RemoveAt(0);
				// With FADE_RATE 3 the loop ends once a third of a second has passed. At 60 frames
				// per second that is 20 steps of 0.05, ending at the full 0.85 alpha before the
				// dialog opens.
				for (float i = 0; i < 1.0f; )
				{
					i += Time.deltaTime * FADE_RATE;
					_coverView.alpha = Mathf.Lerp(0, FTUE_COVER_VIEW_ALPHA, i);
					yield return new WaitForEndOfFrame();
				}
				openFTUEDialog(dialogToShow);
			}
		}

		IEnumerator closeCurrentDialogInternal(float finalAlpha)
		{
			for (float i = 0; i < 1.0f; )
			{
				i += Time.deltaTime * FADE_RATE;
				_coverView.alpha = Mathf.Lerp(FTUE_COVER_VIEW_ALPHA, 0, i);
				yield return new WaitForEndOfFrame();
			}
			// The closed signal fires only after the cover has faded out completely.
			_dialogViewClosed.Dispatch(_dialog);
			if (_dialog.isTargetInDialog)
			{
				// If no queued dialog shares the containing dialog, the flow waits for that
				// dialog's own Dialog_Closed event. Otherwise the manager stays active only when
				// the very next entry uses the same dialog, and the flow goes on at once.
				if (canDialogBeClosed)
				{
					_dialog.dialogContainingTarget.addListener("Dialog_Closed", new EventCallback(showFTUEFlow));
				}
				else
				{
					dialogViewManager.gameObject.SetActive(isNextFTUEScreenUsingCurrentDialog);
					showFTUEFlow();
				}
			}
			else
			{
				showFTUEFlow();
			}
			// Cleared after showFTUEFlow has run. The next dialog is assigned later, because
			// showNextDialogInternal yields during its fade before it opens anything.
			_dialog = null;
		}

		//Check to see if the next FTUE is part of this same dialog
		private bool canDialogBeClosed
		{
			get
			{
				// Scans the whole queue, not just its head, so any later entry that targets the
				// same containing dialog keeps that dialog open.
				foreach (FTUEDialogView dialog in _dialogs)
				{
					if (dialog.isTargetInDialog && _dialog.dialogContainingTarget == dialog.dialogContainingTarget)
					{
						return false;
					}
				}
				return true;
			}
		}

		private bool isNextFTUEScreenUsingCurrentDialog
		{
			get
			{
				// Unlike canDialogBeClosed, this checks only the head of the queue.
				return _dialogs.Count > 0 && _dialogs[0].isTargetInDialog && _dialogs[0].dialogContainingTarget == _dialog.dialogContainingTarget ? true : false;
			}
		}

		public void queueFTUEDialog(FTUEDialogView dialog)
		{
			// A dialog whose name is already queued is closed and dropped. A null argument adds
			// nothing, but the queue is still re-sorted.
			if (dialog != null)
			{
				foreach (FTUEDialogView d in _dialogs)
				{
					if (d.name.Equals(dialog.name))
					{
						dialog.close();
						return;
					}
				}
				_dialogs.Add(dialog);
			}
			sortViews();
		}

		public FTUEDialogView getDialog(string name)
		{
			foreach (FTUEDialogView dialog in _dialogs)
			{
				if (dialog.name == name) return dialog;
			}
			return null;
		}

		public void sortViews()
		{
			_dialogs.Sort(sortFunc);
		}

		private int sortFunc(FTUEDialogView a, FTUEDialogView b)
		{
			// Sorts ascending by index, so a lower index shows first. List.Sort is not stable, so
			// the order of equal indices is not kept.
			return a.index - b.index;
		}

		public void showFTUEFlow(IEvent evtData = null)
		{
			//Need to remove listener, otherwise it will pop up multiple times
			if (evtData != null)
			{
				// The event data must hold the closing UIDialogView under the key targetView.
				UIDialogView dialogView = (((Dictionary<string, object>)evtData.data)["targetView"] as UIDialogView);
				dialogView.removeListener("Dialog_Closed", showFTUEFlow);
			}
			if (_dialogs.Count != 0)
			{
				// Read before showNextDialog, which removes this entry from the queue.
				FTUEDialogView d = _dialogs[0];
				showNextDialog();
				_showingFTUEFlow = true;

				// For a target inside a dialog, the manager is shown and that dialog is brought to
				// the front unless it already is. Otherwise the manager is hidden while the note
				// plays.
				if (d.isTargetInDialog)
				{
					dialogViewManager.gameObject.SetActive(d != null);
					if (d.dialogContainingTarget != null && dialogViewManager.frontMostDialog != d.dialogContainingTarget)
					{
						dialogViewManager.openDialogInFront(d.dialogContainingTarget, false, FTUE_COVER_VIEW_ALPHA);
					}

				}
				else if (dialogViewManager.gameObject.activeSelf)
				{
					dialogViewManager.gameObject.SetActive(false);
				}
			}
			else
			{
				// An empty queue ends the flow: completion is dispatched and the dialog manager is
				// made visible again.
				_showingFTUEFlow = false;
				_ftueComplete.Dispatch();
				if (!dialogViewManager.gameObject.activeSelf)
				{
					dialogViewManager.gameObject.SetActive(true);
				}
			}
		}

		public bool isShowingFTUEFlow()
		{
			return _showingFTUEFlow;
		}

		public bool forceImmediateShow
		{
			set { _forceImmediateShow = value; }
		}

		public void openFTUEDialog(FTUEDialogView dialog)
		{
			// Opening waits until the view has finished initializing.
			dialog.callWhenInitialized(onDialogInitialized, dialog);
		}

		public void onDialogInitialized(params object[] args)
		{
			FTUEDialogView view = args[0] as FTUEDialogView;
			_dialog = view;
			view.addListener("FTUE_Dialog_Closed", onDialogClosed);
			// Detached from its current parent and re-parented under the front dialog layer.
			view.removeFromParentView(false);

			// With forceImmediateShow set, show runs before the view is parented. The flag is
			// reset, so it applies to one dialog only.
			if (_forceImmediateShow)
			{
				view.show();
				_dialogLayer.addChildView(view);
				_forceImmediateShow = false;
			}
			else
			{
				_dialogLayer.addChildView(view);
				view.show();
			}
			_dialogViewOpened.Dispatch(_dialog);
		}

		public void onDialogClosed(IEvent dataEvent)
		{
			closeCurrentDialog();
		}

		public void onCoverViewClicked()
		{
			// Clicks on the cover are forwarded only while a dialog is current.
			if (_dialog != null)
			{
				_dialog.onCoverElementClicked();
			}
		}

		/// <summary>
		/// The FTUEDialogView that is currently showing, or null if there is no active dialog
		/// </summary>
		public FTUEDialogView CurrentDialog
		{
			get
			{
				return _dialog;
			}
		}

		/// <summary>
		/// Number of queued FTUE dialogs.
		/// </summary>
		public uint numDialogs
		{
			get
			{
				// Stays zero unless the flow is running. Otherwise it counts the queue plus the
				// dialog on screen; for example, two queued and one open gives 3.
				int numDialogs = 0;
				if (_showingFTUEFlow)
				{
					numDialogs = _dialogs.Count;
					if (_dialog != null)
					{
						numDialogs++;
					}
				}
				return (uint)numDialogs;
			}
		}
	}
}
