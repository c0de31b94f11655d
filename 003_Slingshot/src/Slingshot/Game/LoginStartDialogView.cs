/*
 * Builds the start-login panel for one endpoint. setup picks the panel asset from the title-cased
 * endpoint name. onInitialize wires the close button and embeds a login button view in the
 * container that matches that endpoint.
 */
using UnityEngine;
using Slingshot.Display;
using System.Globalization;
using Slingshot.Assets;
using Slingshot.Social;
using Torlador.Assets;


namespace Slingshot.Game
{
	public class LoginStartDialogView : LoginDialogViewBase
	{
		public static string CLOSE_BUTTON_PRESSED = "LoginStartDialogView_CloseButtonPressed";
		
		private static string NAME = "LoginStartDialogView";
		
		/// <summary>
		/// Assigned in setup before the base setup call; the element's Asset attribute names this
		/// field as its source.
		/// </summary>
		public IAssetReference elementReference;
		[Asset(reference="elementReference")]
		override public DisplayElement element { get{ return _element; } set{ _element = value; } }
		
		[Asset(parent="element", name="btnClose")]
		public UIButton closeButton;
		
		/// <summary>
		/// Optional, so each panel variant only needs the container for its own endpoint.
		/// </summary>
		[Asset(parent="element", name="componentFacebook", optional="true")]
		public IDisplayElement facebookButtonContainer;
		
		[Asset(parent="element", name="componentGoogle", optional="true")]
		public IDisplayElement googleButtonContainer;
		
		private string _endpointCapitalized;
		
		private View _loginButtonView;

		public void setup(LoginEndpointType loginEndpointType)
		{
			// A name such as google becomes Google, which gives the asset name PanelLoginGoogle.
			// ToTitleCase leaves words that are already all upper case unchanged.
			_endpointCapitalized = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(loginEndpointType.name);
			elementReference = new AssetReference("login", "PanelLogin" + _endpointCapitalized, "login");
			
			setup(loginEndpointType, NAME);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize ();
	
			closeButton.setClickEvent(CLOSE_BUTTON_PRESSED);
			
			// Only Facebook and Google get a button. Any other endpoint leaves _loginButtonView
			// null, and no child view is added.
			if (loginEndpointType == LoginEndpointType.FACEBOOK)
			{
				// The Facebook button is set up in connect-only mode.
				_loginButtonView = DisplayElementUtils.createViewFromElement<FacebookButtonView>(facebookButtonContainer);
				(_loginButtonView as FacebookButtonView).setup(FacebookButtonMode.CONNECT_ONLY_MODE, false);
			}
			else
			if (loginEndpointType == LoginEndpointType.GOOGLE)
			{
				_loginButtonView = DisplayElementUtils.createViewFromElement<LoginButtonView>(googleButtonContainer);
				(_loginButtonView as LoginButtonView).setup(loginEndpointType);
			}
			
			if (_loginButtonView != null)
			{
				addChildView(_loginButtonView);
			}
		}
	}
}
