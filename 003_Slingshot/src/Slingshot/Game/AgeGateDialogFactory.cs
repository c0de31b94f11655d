/*
 * Turns an age-gate dialog id into a live dialog. Each recognised id creates the matching view and
 * sets it up. It then registers the view with the main view manager and opens it through that
 * manager's dialog manager. Nothing is returned, so callers deal with the dialog only through its
 * own events.
 */
using strange.extensions.mediation.impl;
using Slingshot.Display;
using Slingshot.Game;

namespace Slingshot.Game
{
	internal class AgeGateDialogFactory
	{
		public const string AGE_GATE = "ageGate";
		public const string AGE_GATE_FAIL = "ageGateFail";
		public const string AGE_GATE_DECLINE = "ageGateDecline";
		public const string AGE_GATE_RETURN = "ageGateReturn";
		public const string SIMPLE_GATE = "simpleGate";
		public const string SIMPLE_GATE_RETURN = "simpleGateReturn";
		public const string AGE_GATE_FAIL_RECURRING = "ageGateFailRecurring";

		#region dependency injection 
		[Inject]
		public MainViewManager _mainViewManager { get; set; }
		#endregion //dependency injection
		
		public void showView(string view)
		{
			// Without an injected view manager, the call does nothing.
			if (_mainViewManager != null)
			{
				switch (view)
				{
					// AGE_GATE and AGE_GATE_RETURN build the same popup; they differ only in the
					// id used to request it.
					case AGE_GATE:
					case AGE_GATE_RETURN:
						AgeGatePopupView ageGateView = DisplayElementUtils.createView<AgeGatePopupView>("AgeGateDialog");
						ageGateView.setup("AgeGatePopup", false);
						// The view is added to the UI before it is opened as a dialog, and every
						// case keeps this order and the same open arguments.
						_mainViewManager.addUIView(ageGateView);
						_mainViewManager.dialogManager.openDialog(ageGateView, false, 0.85f);
						break;
					case AGE_GATE_FAIL:
						AgeGateFailPopupView failView = DisplayElementUtils.createView<AgeGateFailPopupView>("AgeGateFailDialog");
						failView.setup(AgeGateFailPopupView.NAME, false);
						_mainViewManager.addUIView(failView);
						_mainViewManager.dialogManager.openDialog(failView, false, 0.85f);
						break;
					case AGE_GATE_DECLINE:
						AgeGateDeclinePopupView declineView = DisplayElementUtils.createView<AgeGateDeclinePopupView>("AgeGateDeclineDialog");
						declineView.setup(AgeGateDeclinePopupView.NAME, false);
						_mainViewManager.addUIView(declineView);
						_mainViewManager.dialogManager.openDialog(declineView, false, 0.85f);
						break;
					case SIMPLE_GATE:
					case SIMPLE_GATE_RETURN:
						SimpleGatePopupView simpleGateView = DisplayElementUtils.createView<SimpleGatePopupView>("SimpleAgeGateDialog");
						// The simple gate is set up under the same name as the full age gate.
						simpleGateView.setup("AgeGatePopup", false);
						_mainViewManager.addUIView(simpleGateView);
						_mainViewManager.dialogManager.openDialog(simpleGateView, false, 0.85f);
						break;
					case AGE_GATE_FAIL_RECURRING:
						AgeGateFailRecurringPopupView failRecurringPopup = DisplayElementUtils.createView<AgeGateFailRecurringPopupView>("AgeGateFailRecurringDialog");
						failRecurringPopup.setup(AgeGateFailRecurringPopupView.NAME, false);
						_mainViewManager.addUIView(failRecurringPopup);
						_mainViewManager.dialogManager.openDialog(failRecurringPopup, false, 0.85f);
						break;
					// Unknown or null ids fall through here and show nothing.
					default:
						break;
				}
			}
		}
	}
}
