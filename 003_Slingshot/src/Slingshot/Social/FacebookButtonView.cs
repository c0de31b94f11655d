using Slingshot.Game;

namespace Slingshot.Social
{
	/// <summary>
	/// The Facebook login button. In CONNECT_ONLY_MODE it only logs in; in DISCONNECT_MODE a click
	/// while logged in logs out. A login it starts carries isIncentivized, so the login flow knows
	/// whether to grant the connect reward.
	/// </summary>
	public class FacebookButtonView : LoginButtonView
	{
		private FacebookButtonMode _mode;
		private bool _isIncentivized;

		public void setup(FacebookButtonMode mode, bool isIncentivized = true)
		{
			_mode = mode;
			_isIncentivized = isIncentivized;
			setup(LoginEndpointType.FACEBOOK);
		}

		public FacebookButtonMode mode
		{
			get { return _mode; }
		}

		public bool isIncentivized
		{
			get { return _isIncentivized; }
		}
	}
}
