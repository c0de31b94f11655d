/*
 * Keeps a login button's label in step with whether its endpoint is logged in, and turns a click
 * into a request to start the login or logout flow. Wiring waits until the view's element exists.
 * The mediator then listens to the view's click event and, when the endpoint is registered in
 * LoginModel, to that endpoint's login and logout success events, so the label refreshes after
 * either. Removal detaches the same listeners.
 */
using UnityEngine;


using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Display;

namespace Slingshot.Game
{
	public class LoginButtonMediator : EventMediator
	{
		private LoginEndpointModel _endpointModel;

		[Inject]
		public LoginButtonView _buttonView { get; set; }

		[Inject]
		public LoginModel _loginModel { get; set; }

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

        public override void OnRegister()
		{
			base.OnRegister();
			// Setup runs at once if the view's element is already assigned; otherwise it waits for
			// the view's initialization callback, because updateButtonState writes the button
			// label and needs the element in place.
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
			_buttonView.addListener(LoginButtonViewEvents.BUTTON_CLICK, onLoginButtonClick);

			// This is null when no endpoint of this type is registered; the button then still
			// handles clicks, but its label is set only once here and never refreshed.
			_endpointModel = _loginModel.getEndpointModelByType( _buttonView.loginEndpointType );
			if ( _endpointModel != null )
			{
				dispatcher.AddListener(_endpointModel.loginEndpointEventAdapter.getLogOutSuccessEventType(), onLoginChange);
				dispatcher.AddListener(_endpointModel.loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginChange);
			}
		}

		public override void OnRemove()
		{
			_buttonView.removeListener(LoginButtonViewEvents.BUTTON_CLICK, onLoginButtonClick);

			if ( _endpointModel != null )
			{
				dispatcher.RemoveListener(_endpointModel.loginEndpointEventAdapter.getLogOutSuccessEventType(), onLoginChange);
				dispatcher.RemoveListener(_endpointModel.loginEndpointEventAdapter.getLogInSuccessEventType(), onLoginChange);
			}
			base.OnRemove();
		}

		private void onLoginChange(IEvent event_)
		{
			updateButtonState();
		}

		private void updateButtonState()
		{
			// this if statement is necessary since this function is sometimes called during shutdown
			if (!_buttonView.isDisposed)
			{
				_buttonView.state = isLoggedIn() ? LoginButtonView.STATE_DISCONNECT : LoginButtonView.STATE_CONNECT;
			}
		}

		private void onLoginButtonClick(IEvent event_)
		{
			if ( isLoggedIn() )
			{
				dispatcher.Dispatch(LoginEvent.START_LOGOUT_FLOW, new LoginEvent(LoginEvent.START_LOGOUT_FLOW, _buttonView.loginEndpointType));
			}
			else
			{
				dispatcher.Dispatch(LoginEvent.START_LOGIN_FLOW, new LoginEvent(LoginEvent.START_LOGIN_FLOW, _buttonView.loginEndpointType));		
			}
		}

		private bool isLoggedIn()
		{
			// An unregistered endpoint counts as logged out, so the button shows the connect text
			// and a click starts the login flow.
			return _loginModel.isEndpointLoggedIn( _buttonView.loginEndpointType );
		} 
	}
}
