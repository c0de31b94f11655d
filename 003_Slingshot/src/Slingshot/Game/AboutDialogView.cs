/*
 * Declares the about dialog's assets from the options library and, on initialization, sets the
 * title and makes each button raise its own named event when clicked. The *_BUTTON_HIT strings are
 * the contract with AboutDialogMediator, which listens on each button for exactly these names.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
	internal class AboutDialogView : UIDialogView
	{
		public const string NAME = "AboutDialogView";
		public const string CLOSE_BUTTON_HIT = "AboutDialogView_CloseButtonHit";
		public const string CREDITS_BUTTON_HIT = "AboutDialogView_CreditsButtonHit";
		public const string EULA_BUTTON_HIT = "AboutDialogView_EULAButtonHit";
		public const string PRIVACY_BUTTON_HIT = "AboutDialogView_PrivacyButtonHit";
		public const string TOS_BUTTON_HIT = "AboutDialogView_TOSButtonHit";
		public const string CLOSE_WEBVIEW_BUTTON_HIT = "AboutDialogView_CloseWebviewButtonHit";
		
		/// <summary>
		/// Holds the loaded panel that each asset below names as its parent through
		/// parent="element".
		/// </summary>
		[Asset(library="options", name="PanelAbout", pack="options")]
		public override DisplayElement element
		{
			get{ return _element; }
			set { _element = value; }
		}

		#region assets
		[Asset(parent="element", name="btnClose")]
		public UIButton closeBtn { get; set; }

		[Asset(parent="element", name="txtTitle")]
		public TextView titleText { get; set; }

		[Asset(parent="element", name="btnCredits")]
		public UIButton creditsBtn { get; set; }

		[Asset(parent="element", name="btnEULA")]
		public UIButton eulaBtn { get; set; }
		
		[Asset(parent="element", name="btnPrivacy")]
		public UIButton privacyBtn { get; set; }

		[Asset(parent="element", name="btnTOS")]
		public UIButton tosBtn { get; set; }
		#endregion
		
		protected override void onInitialize()
		{
			base.onInitialize();
			
			// Assigned the key "options_about", the same key the options dialog uses for its about
			// button label.
			titleText.text = "options_about";
			
			closeBtn.setClickEvent(CLOSE_BUTTON_HIT);
			creditsBtn.setClickEvent(CREDITS_BUTTON_HIT);
			eulaBtn.setClickEvent(EULA_BUTTON_HIT);
			privacyBtn.setClickEvent(PRIVACY_BUTTON_HIT);
			tosBtn.setClickEvent(TOS_BUTTON_HIT);
		}
	}
}
