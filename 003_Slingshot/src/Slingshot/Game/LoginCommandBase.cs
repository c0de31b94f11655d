/*
 * Base class for login commands. It exposes the endpoint type of the triggering LoginEvent and
 * resolves the login model, endpoint, endpoint model and event adapter lazily, caching each one
 * for the life of the command.
 */
using strange.extensions.command.impl;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class LoginCommandBase : EventCommand
	{
		protected LoginEvent loginEvent { get { return evt as LoginEvent; } }

		protected ILoginEndpoint loginEndpoint
		{
			get
			{
				// Each getter resolves once and caches the result; the endpoint and the endpoint
				// model are looked up by loginEndpointType, so they follow the event that
				// triggered this command.
				if (_loginEndpoint == null)
				{
					_loginEndpoint = loginModel.getEndpointByType(loginEndpointType);
				}
				
				return _loginEndpoint;
			}
		}

		protected LoginEndpointType loginEndpointType
		{
			get
			{
				return (evt as LoginEvent).loginEndpointType;
			}
		}

		protected LoginModel loginModel
		{
			get
			{
				if (_loginModel == null)
				{
					_loginModel = injectionBinder.GetInstance<LoginModel>();
				}
				
				return _loginModel;
			}
		}

		protected LoginEndpointModel loginEndpointModel
		{
			get
			{
				if (_loginEndpointModel == null)
				{
					_loginEndpointModel = loginModel.getEndpointModelByType(loginEndpointType);
				}
				
				return _loginEndpointModel;
			}
		}

		protected ILoginEndpointEventAdapter loginEndpointEventAdapter
		{
			get
			{
				if (_loginEndpointEventAdapter == null)
				{
					_loginEndpointEventAdapter = loginEndpointModel.loginEndpointEventAdapter;
				}

				return _loginEndpointEventAdapter;
			}
		}

		/// <summary>
		/// Wraps the payload in a new LoginEvent that carries this command's endpoint type, so the
		/// next command resolves the same endpoint.
		/// </summary>
		protected void dispatchLoginEvent(string type, object param = null)
		{
			dispatcher.Dispatch(type, new LoginEvent(type, loginEndpointType, param));
		}

		private LoginModel _loginModel;
		private ILoginEndpoint _loginEndpoint;
		private LoginEndpointModel _loginEndpointModel;
		private ILoginEndpointEventAdapter _loginEndpointEventAdapter;
	}
}
