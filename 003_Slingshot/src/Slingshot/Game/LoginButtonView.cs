/*
 * Button view for one login endpoint, whose label switches between a connect and a disconnect text
 * key built from the endpoint's name. The button's click is raised as BUTTON_CLICK for a mediator
 * to handle. setup stores the endpoint type before the named base setup runs.
 */
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class LoginButtonView : MediatedView
	{
		private static string NAME					= "GoogleGamesLoginButtonView";
		private static uint VFX_WAIT_TIME			= 5000;
		public const int STATE_CONNECT				= 1;
		public const int STATE_DISCONNECT			= 2;

		[Asset(parent="element", name="button")]
		public UIButton button;

		private Slingshot.Core.TickingTimer   _vfxTimer;

		private LoginEndpointType       _loginEndpointType;

		private int     _state;

		[Asset(manual="true")]
		public override Slingshot.Display.DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		public void setup(LoginEndpointType loginEndpointType)
		{
			_loginEndpointType = loginEndpointType;
			setup(NAME);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// this will be fired when this component gets the click
			button.setClickEvent( LoginButtonViewEvents.BUTTON_CLICK );
		}

		public LoginEndpointType loginEndpointType
		{
			get { return _loginEndpointType; }
		}

		public int state
		{
			set
			{
				// Setting the current value again does nothing. For example, GOOGLE with
				// STATE_CONNECT gives the label "google_button_connect". Any value other than the
				// two constants is stored but leaves the label unchanged; the field starts at
				// zero, so the first set to either constant always writes a label.
				if (_state == value)
				{
					return;
				}

				_state = value;
				switch (_state)
				{
					case STATE_CONNECT:
						button.labelText = _loginEndpointType.name + "_button_connect";
						break;

					case STATE_DISCONNECT:
						button.labelText = _loginEndpointType.name + "_button_disconnect";
						break;
				}
			}
		}
	}
}
