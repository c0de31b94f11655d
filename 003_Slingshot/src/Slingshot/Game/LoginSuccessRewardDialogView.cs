/*
 * Reward panel view with a title, a subtitle and close and continue buttons. setup only passes the
 * endpoint and NAME to the base setup. onInitialize binds each button to its own event, so the
 * mediator could tell them apart, though it handles both alike.
 */
using UnityEngine;
using Slingshot.Display;


namespace Slingshot.Game
{
	public class LoginSuccessRewardDialogView : LoginDialogViewBase
	{
		public static string CLOSE_BUTTON_PRESSED = "LoginSuccessRewardDialogView_CloseButtonPressed";
		public static string CONTINUE_BUTTON_PRESSED = "LoginSuccessRewardDialogView_ContinueButtonPressed";
		
		private static string NAME = "LoginSuccessRewardDialogView";

		[Asset(library="login", name ="PanelSuccess",  pack="login")]
		override public DisplayElement element { get{ return _element; } set{ _element = value; } }
		
		[Asset(parent="element", name="labelTitle")]
		public TextView titleText;
		
		[Asset(parent="element", name="labelSubtitle")]
		public TextView subtitleText;
		
		[Asset(parent="element", name="btnClose")]
		public UIButton closeButton;

		[Asset(parent="element", name="btnContinue")]
		public UIButton continueButton;

		public void setup(LoginEndpointType loginEndpointType)
		{
			setup(loginEndpointType, NAME);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize ();
			closeButton.setClickEvent(CLOSE_BUTTON_PRESSED);
			continueButton.setClickEvent(CONTINUE_BUTTON_PRESSED);
		}
	}
}
