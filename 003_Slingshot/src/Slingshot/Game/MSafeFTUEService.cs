/*
 * Runs a two-step FTUE around the safe button in the top HUD. showFTUE builds step one, which
 * targets the HUD safe icon and is queued without being shown. It then dispatches a request for
 * the safe popup carrying this service. When the step-one dialog opens, a ripple is added to the
 * icon, and a hit on the safe button closes the dialog. assignViewRefs, given the popup's label
 * group and dialog, builds step two with an okay button. A static step counter, -1 when idle, lets
 * other code ask whether this FTUE is running.
 */
using Slingshot.Display;
using Slingshot.Core;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game 
{
	public class MSafeFTUEService : FTUEService
    {
        private const string MSAFE_FTUE = "MSafe_FTUE_";
		/// <summary>
		/// Dialog index is the step plus 10, so step 0 gets 10 and step 1 gets 11.
		/// </summary>
		private const int MSAFE_FTUE_OFFSET = 10;
		
		private DisplayElement _mSafeHUDIconElement;
		private DisplayElement _topLabelGroupElement;
		private UIDialogView _parentDialogView;
		
		private FTUEElements _ftueElements;
		private IEventDispatcher _dispatcher;

		/// <summary>
		/// Shared by all instances: the constructor sets 0, assignViewRefs sets 1, and
		/// closeFTUEDialog returns it to -1.
		/// </summary>
		private static  int _ftueStep = -1;

		public MSafeFTUEService(MainViewManager mainViewManager, IEventDispatcher dispatcher)
		{
			this.mainViewManager = mainViewManager;
			_dispatcher = dispatcher;
			_mSafeHUDIconElement = mainViewManager.topHUDView.mSafeBtn.element;
			_ftueElements = new FTUEElements();
			_ftueStep = 0;
		}

		public static bool isCurrentlyInFTUE
		{
			get{ return  _ftueStep != -1; }
		}
		
		public void showFTUE()
		{
			setupFirstStepOfFTUE();
			setupFTUE(_ftueElements, false);
			// The safe popup is requested after step one is set up and receives this instance,
			// which it hands back through assignViewRefs (at once if its view is ready) for step two.
			_dispatcher.Dispatch("MSafeEvents_ShowSafePopup", new DataEvent("MSafeEvents_ShowSafePopup", false, new System.Collections.Generic.Dictionary<string, object>{
				{ "shouldShowVideoAdOnDismiss", false },
				{ "triggeredFrom", "lobby" },
				{ "autoSurface", false },
				{ "ftueInstance", this }
			}));
		}
		
		private void setupFirstStepOfFTUE()
		{
			// Step 0 yields the name "MSafe_FTUE_1", which onDialogOpened matches against.
			_ftueElements.name = MSAFE_FTUE + (_ftueStep + 1);
            _ftueElements.index = _ftueStep + MSAFE_FTUE_OFFSET;
            _ftueElements.layout = FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM;
			_ftueElements.hasTargetedObject = true;
            _ftueElements.targetedObject = _mSafeHUDIconElement;
            _ftueElements.nextButtonRequired = false;
            _ftueElements.imagePackName = "globalHud";
            _ftueElements.imageName = "_MovieClips_BoosterFTUE_panelSafeDailog_FTUE";

			// This listener is removed in onDialogOpened once the matching dialog opens.
			mainViewManager.ftueDialogManager._dialogViewOpened.AddListener(onDialogOpened);
		}
		
		private void addRippleToSafeIcon()
		{
			FTUEInstructionView _rippleView = DisplayElementUtils.createView<FTUEInstructionView> ("RippleInstructionView");
			_rippleView.setup("lobby_V2", "_MovieClips_panelSlotIconRipple_FTUE");
			_rippleView.gameObject.transform.localScale = new Vector2(1.5f, 1.5f);
            // The ripple is attached to the safe button only after its own view has initialized.
            _rippleView.callWhenInitialized((args) =>
            {
				mainViewManager.topHUDView.mSafeBtn.addChildView(_rippleView, 0, true);
            });
		}
		
		public void closeFTUEDialog()
		{
			// The handler unsubscribes itself, so only the first safe-button hit after step one
			// opens closes the dialog.
			_dispatcher.RemoveListener("TopHUDView_safeButtonHit", closeFTUEDialog);
			mainViewManager.topHUDView.mSafeBtn.enabled = true;
			mainViewManager.topHUDView.mSafeBtn.disableOnClick = false;
			
			FTUEDialogView findialogView = mainViewManager.ftueDialogManager.CurrentDialog;
			
			View rippleView = mainViewManager.topHUDView.mSafeBtn.getChildViewByName("_MovieClips_panelSlotIconRipple_FTUE", true);
			if(rippleView != null)
			{
				rippleView.Dispose();
			}			
			// The dialog captured above is closed only if the manager still has a current dialog.
			if(mainViewManager.ftueDialogManager.CurrentDialog != null)
			{
				findialogView.close();
			}
			
			_ftueStep = -1;
		}
		
		public void assignViewRefs(DisplayElement topLabelGroupElement, UIDialogView parentDialogView)
		{
			_topLabelGroupElement = topLabelGroupElement;
			_parentDialogView = parentDialogView;
			
			// A fresh description keeps step-one settings, such as layout and image, from carrying
			// into step two.
			_ftueElements = new FTUEElements();
			
			_ftueStep = 1;
			
			setupSecondStepOfFTUE();
		}
		
		private void setupSecondStepOfFTUE()
		{
			// Step 1 yields "MSafe_FTUE_2" with index 11, and the target lies inside the popup
			// dialog.
			_ftueElements.name = MSAFE_FTUE + (_ftueStep + 1);
			_ftueElements.index = _ftueStep + MSAFE_FTUE_OFFSET;
			_ftueElements.hasTargetedObject = true;
			_ftueElements.targetedObject = _topLabelGroupElement;
			_ftueElements.nextButtonRequired = true;
			_ftueElements.nextButtonText = "ftue_button_okay";
			_ftueElements.nextButtonAlignment = FTUEAlignment.BOTTOM_RIGHT;
			_ftueElements.isTargetInDialog = true;
			_ftueElements.dialogContainingTarget = _parentDialogView;
			
			setupFTUE(_ftueElements, false);
		}
		
		private void onDialogOpened(FTUEDialogView dialogView)
		{
			// Every other dialog is ignored, including step two.
			if(!string.Equals(dialogView.name, MSAFE_FTUE + 1))
			{
				return;
			}

			mainViewManager.ftueDialogManager._dialogViewOpened.RemoveListener(onDialogOpened);
			
			addRippleToSafeIcon();
			
			// disableOnClick is set true while step one is open; closeFTUEDialog sets it back to
			// false.
			_dispatcher.AddListener("TopHUDView_safeButtonHit", closeFTUEDialog);
			mainViewManager.topHUDView.mSafeBtn.enabled = true;
			mainViewManager.topHUDView.mSafeBtn.disableOnClick = true;
		}
	}
}
