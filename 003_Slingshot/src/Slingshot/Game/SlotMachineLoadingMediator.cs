/*
 * Drives the slot loading screen from the slot's resource download queue. Once the view is
 * initialised, it disables the top HUD buttons, looks up the queue by the view's slot id, and
 * listens to the queue's progress and one-time completion. Removal turns the buttons back on.
 * Signal callbacks are queued onto the main thread before they touch the view. The view's
 * _isLoadingMessageForDownloadProgress flag keeps the switch to progress text from repeating.
 */
namespace Slingshot.Game
{
	using System;
	using UnityEngine;
	using Slingshot.Display;
	using Lanmefen.Logging;
	using Lanmefen.Util;

	public class SlotMachineLoadingMediator : strange.extensions.mediation.impl.EventMediator
	{
		[Inject]
		public SlotMachineLoadingView _slotMachineLoadingView
		{
			get;
			set;
		}
		
		[Inject]
		public SlotsDownloadingQueue _slotsDownloadingQueue
		{ 
			get;
			set;
		}

		[Inject]
		public MainViewManager _mainViewManager
		{ 
			get;
			set;
		}

        public ResourceDownloadQueue _resourceDownloadQueue;

		private TopHUDView _topHUDView;


		public override void PreRegister()
		{
			base.PreRegister();
		}

		public override void OnRegister()
		{
			base.OnRegister();
			_slotMachineLoadingView.callWhenInitialized(OnViewReady);
		}

		protected void OnViewReady(params object[] args)
		{
			_topHUDView = _mainViewManager.topHUDView;
			
			if(_topHUDView != null)
			{
				_topHUDView.setButtonState(false, false, false, false);
			}

			_resourceDownloadQueue = _slotsDownloadingQueue.getResourceDownloadQueue(_slotMachineLoadingView.slotId);

			// With no queue, the screen keeps its plain loading text and only an error is logged.
			if(_resourceDownloadQueue != null)
			{
				_resourceDownloadQueue.SignalProgress.AddListener(onDownloadProgress);
				_resourceDownloadQueue.SignalComplete.AddOnce(onDownloadCompleteInternal);
			}else
			{
				Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "Slot downloading queue does not contain resource downloading queue for slot id: " + _slotMachineLoadingView.slotId);
			}

			// EVENT_COMPLETE only detaches the progress listener; the completion listener was
			// added with AddOnce.
			dispatcher.AddListener("EVENT_COMPLETE",  onLoaderComplete);
		}

		public override void OnRemove()
		{
			if(_topHUDView != null)
			{
				// Restores all four buttons, undoing the disable in OnViewReady; this is skipped
				// if no HUD was present then.
				_topHUDView.setButtonState(true, true, true, true);
			}

			dispatcher.RemoveListener("EVENT_COMPLETE", onLoaderComplete);
			base.OnRemove();
		}

		private void onLoaderComplete()
		{
			if(_resourceDownloadQueue != null)
			{
				_resourceDownloadQueue.SignalProgress.RemoveListener(onDownloadProgress);
			}
		}

		private void onDownloadCompleteInternal()
		{
			Loom.QueueOnMainThread(onDownloadComplete);
		}

		private void onDownloadComplete()
		{
			// Clearing the flag lets a later progress update switch the label back to progress
			// text.
			_slotMachineLoadingView._isLoadingMessageForDownloadProgress = false;
			_slotMachineLoadingView.panelDownloadTextLabel.text = "loading";
		}
		
		private void onDownloadProgress(float progress)
		{
			// The first update swaps the label to the progress text. Every update sets %amount% to
			// the percentage rounded by Convert.ToInt32, so 0.375 shows as 38 and 0.5 as 50.
			Loom.QueueOnMainThread( ()=> 
			                       {
									if(!_slotMachineLoadingView._isLoadingMessageForDownloadProgress)
									{
										_slotMachineLoadingView._isLoadingMessageForDownloadProgress = true;
										_slotMachineLoadingView.panelDownloadTextLabel.text = "loading_download_progress";
									}
									
									_slotMachineLoadingView.panelDownloadTextLabel.textParameters = new System.Collections.Generic.Dictionary<string, string>(){
										{ "%amount%", System.Convert.ToInt32(progress * 100).ToString() }
									};
			                       }
			                       );
		}
	}
}
