/*
 * Declares the ScreenRateAppIos asset with two labels and two buttons, and on initialization sets
 * their fixed text and click event names. RateThisAppDialogMediator listens for exactly these
 * event strings.
 */
namespace Slingshot.Game
{
	using UnityEngine;
	
	using Slingshot.Display;
	
	public class RateThisAppDialogView : UIDialogView, IPauseableDialogView
	{
		public const string NAME = "RateThisAppDialogView";
		
		[Asset(library = "popupsUserFeedback", name = "ScreenRateAppIos", pack = "popupsUserFeedback")]
		public override DisplayElement element
		{
			get { return this._element; }
			set { this._element = value; }
		}
		
		[Asset(parent = "element", name = "labelTitle")]
		public TextView labelTitle { get; set; }
		
		[Asset(parent = "element", name = "labelQuestion")]
		public TextView labelQuestion { get; set; }
		
		[Asset(parent = "element", name = "btn5Stars")]
		public UIButton rateUsButton;
		
		[Asset(parent = "element", name = "btn4Stars")]
		public UIButton noThanksButton;
		
		public override void setup(string name = null, bool isFullscreen = false)
		{
			// Ignores the passed name and always sets up under NAME.
			base.setup(RateThisAppDialogView.NAME, isFullscreen);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();

			this.labelTitle.text = "rma_thanks";
			this.labelQuestion.text = "rma_reward_yes";
			// Only the rate button gets a label here; the no-thanks button keeps whatever label
			// its asset carries.
			this.rateUsButton.labelText = "b_rate";

			// Rate raises the FiveStars event and no-thanks raises the FourStars event; changing
			// either string needs the same change in the mediator.
			this.rateUsButton.setClickEvent("RateThisAppDialogView_FiveStarsButtonPressed");
			this.noThanksButton.setClickEvent("RateThisAppDialogView_FourStarsButtonPressed");
		}
	}
}
