using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Game;

namespace Slingshot.Social
{
	/// <summary>
	/// Keeps the Facebook button's label on the login state and turns its clicks into the login or
	/// logout flow.
	/// </summary>
	public class FacebookButtonMediator : EventMediator
	{
		[Inject]
		public FacebookButtonView _buttonView { get; set; }

		[Inject]
		public IFacebookService _facebookService { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			// The view may not have built its element yet. State and listeners are set up only
			// once it has.
			if (_buttonView.isElementAssigned() == true)
			{
				FinishedInitialization();
			}
			else
			{
				_buttonView.callWhenInitialized(FinishedInitialization);
			}
		}

		public void FinishedInitialization(params object[] args)
		{
			updateButtonState();
			_buttonView.addListener(LoginButtonViewEvents.BUTTON_CLICK, onButtonClick);
			dispatcher.AddListener(FacebookEvents.OPEN_SESSION_SUCCESS, onLoginChange);
			dispatcher.AddListener(FacebookEvents.CLOSE_SESSION_SUCCESS, onLoginChange);
		}

		public override void OnRemove()
		{
			_buttonView.removeListener(LoginButtonViewEvents.BUTTON_CLICK, onButtonClick);
			dispatcher.RemoveListener(FacebookEvents.OPEN_SESSION_SUCCESS, onLoginChange);
			dispatcher.RemoveListener(FacebookEvents.CLOSE_SESSION_SUCCESS, onLoginChange);
			base.OnRemove();
		}

		private void onLoginChange(IEvent event_)
		{
			updateButtonState();
		}

		/// <summary>
		/// A logged-in connect-only button shows connect but cannot be clicked.
		/// </summary>
		private void updateButtonState()
		{
			// The dispatcher listeners stay until OnRemove, so a login change can arrive after the
			// view is disposed.
			if (!_buttonView.isDisposed)
			{
				bool loggedIn = _facebookService.isLoggedIn;
				bool canDisconnect = _buttonView.mode == FacebookButtonMode.DISCONNECT_MODE;
				// Logged out: connect, clickable. Logged in, disconnect mode: disconnect,
				// clickable. Logged in, connect-only mode: connect, disabled.
				_buttonView.state = (loggedIn && canDisconnect) ? LoginButtonView.STATE_DISCONNECT : LoginButtonView.STATE_CONNECT;
				_buttonView.button.enabled = !loggedIn || canDisconnect;
			}
		}

		private void onButtonClick(IEvent event_)
		{
			if (!_facebookService.isLoggedIn)
			{
				// isIncentivized travels with the login request in its data dictionary.
				dispatcher.Dispatch(LoginEvent.START_LOGIN_FLOW, new LoginEvent(LoginEvent.START_LOGIN_FLOW, LoginEndpointType.FACEBOOK, new Dictionary<string, object>() { { "isIncentivized", _buttonView.isIncentivized } }));
			}
			else if (_buttonView.mode == FacebookButtonMode.DISCONNECT_MODE)
			{
				// A logged-in connect-only button does nothing on click.
				dispatcher.Dispatch(LoginEvent.START_LOGOUT_FLOW, new LoginEvent(LoginEvent.START_LOGOUT_FLOW, LoginEndpointType.FACEBOOK));
			}
		}
	}
}
