/*
 * Declares the feedback dialog's display asset and its child controls through Asset attributes,
 * all found under "element". On initialization the view fills in fixed text and gives each button
 * a click event name. The three public constants form the shared contract with
 * FeedbackDialogMediator, which listens for exactly these names.
 */
namespace Slingshot.Game
{
	using UnityEngine;
	
	using Slingshot.Display;

	public class FeedbackDialogView : UIDialogView, IPauseableDialogView
	{
		public const string CLOSE_BUTTON_PRESSED = "FeedbackDialogView_CloseButtonPressed";
		public const string EMAIL_BUTTON_PRESSED = "FeedbackDialogView_EmailButtonPressed";
		public const string NOT_NOW_BUTTON_PRESSED = "FeedbackDialogView_NotNowButtonPressed";
		
		private const string NAME = "FeedbackDialogView";
		
		[Asset(parent = "element", name = "labelTitle")]
		public TextView titleText;
		
		[Asset(parent = "element", name = "labelBodyText")]
		public TextView bodyText;
		
		[Asset(parent = "element", name = "btnEmail")]
		public UIButton emailButton;
		
		[Asset(parent = "element", name = "btnClose")]
		public UIButton closeButton;
		
		[Asset(parent = "element", name = "btnNotNow")]
		public UIButton notNowButton;
		
		[Asset(library = "popupsUserFeedback", name = "PanelRateAppSuggestions", pack = "popupsUserFeedback")]
		public override DisplayElement element
		{
			get { return this._element; }
			set { this._element = value; }
		}
		
		public override void setup(string name = null, bool isFullscreen = false)
		{
			// The passed name is ignored: the dialog is always set up under NAME, and only
			// isFullscreen comes from the caller.
			base.setup(FeedbackDialogView.NAME, isFullscreen);
		}
		
		protected override void onInitialize()
		{
			// Base initialization runs first, and the child fields are used directly afterwards,
			// so they must be bound by then.
			base.onInitialize();

			this.titleText.text = "rma_thanks";
			this.bodyText.text = "rma_reward_no";
			this.emailButton.labelText = "rma_visitsupport";
			
			// Each click now raises its matching constant, which
			// FeedbackDialogMediator.OnViewReady listens for.
			this.closeButton.setClickEvent(FeedbackDialogView.CLOSE_BUTTON_PRESSED);
			this.emailButton.setClickEvent(FeedbackDialogView.EMAIL_BUTTON_PRESSED);
			this.notNowButton.setClickEvent(FeedbackDialogView.NOT_NOW_BUTTON_PRESSED);
		}
	}
}
