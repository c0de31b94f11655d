/*
 * Shows the connected panel. It picks the title and subtitle text keys by whether the user is new,
 * then fills the subtitle's login_type parameter with the localized endpoint name.
 */
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class LoginSuccessDialogView : LoginDialogViewBase
	{
		public static string CONTINUE_BUTTON_PRESSED = "LoginSuccessDialogView_ContinueButtonPressed";
		
		private static string NAME = "LoginSuccessDialogView";

		[Asset(library="login", name ="PanelAllreadyConnected",  pack="login")]
		override public DisplayElement element { get{ return _element; } set{ _element = value; } }
		
		[Asset(parent="element", name="labelTitle")]
		public TextView titleText;
		
		[Asset(parent="element", name="labelSubtitle")]
		public TextView subtitleText;

		[Asset(parent="element", name="btnContinue")]
		public UIButton continueButton;
		
		private bool _isNewUser;

		/// <summary>
		/// isNewUser is stored before the base setup call so that onInitialize can read it.
		/// </summary>
		public void setup(LoginEndpointType loginEndpointType, bool isNewUser)
		{
			_isNewUser = isNewUser;
			setup(loginEndpointType, NAME);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize ();
			
			// A new user gets login_success_title and login_connected_sub_title; anyone else gets
			// the already-connected keys.
			titleText.text = _isNewUser ? "login_success_title" : "login_already_connected_title";
			subtitleText.text = _isNewUser ? "login_connected_sub_title" : "login_already_connected_sub_title";
			
			
			subtitleText.replaceTextParameters( new Dictionary<string, string>{{ "login_type", TextLocalizer.current.getText("login_type_" + loginEndpointType.name) }});
			continueButton.setClickEvent(CONTINUE_BUTTON_PRESSED);
		}
	}
}
