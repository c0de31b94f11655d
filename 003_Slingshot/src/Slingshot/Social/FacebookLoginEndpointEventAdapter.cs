/*
 * Maps the generic login endpoint interface onto Facebook event names: creating the login and
 * logout events, the success and failure event types to listen for, and the game auth events.
 */
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.Social
{
	public class FacebookLoginEndpointEventAdapter : ILoginEndpointEventAdapter
	{
		public DataEvent createLogInEvent(object data = null)
		{
			return new DataEvent("FacebookServiceCommandEvent_OPEN_SESSION", false, data);
		}

		public string getLogInSuccessEventType()
		{
			return "FacebookEvents_FacebookOpenSessionSuccess";
		}

		public string getLogInFailureEventType()
		{
			return "FacebookEvents_FacebookOpenSessionFail";
		}

		public DataEvent createLogOutEvent(object data = null)
		{
			return new DataEvent("FacebookServiceCommandEvent_CLOSE_SESSION", false, data);
		}

		public string getLogOutSuccessEventType()
		{
			return "FacebookEvents_FacebookCloseSessionSuccess";
		}

		public string getGameAuthSuccessEventType()
		{
			return "TntAuthFacebookSuccess";
		}

		public string getGameAuthFailureEventType()
		{
			return "TntAuthFacebookFailure";
		}

		/// <summary>
		/// The data argument is ignored, and the returned event is an AuthEvent rather than a plain
		/// DataEvent.
		/// </summary>
		public DataEvent createGameAuthEvent(object data = null)
		{
			return new AuthEvent ("AuthEvent_BeginAuth", null);
		}
	}
}
