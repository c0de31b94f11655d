/*
 * Data event for the auth flow with three type-string constants; every instance passes false as
 * the base's second argument.
 */
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class AuthEvent : DataEvent
	{
		public const string BEGIN_AUTH = "AuthEvent_BeginAuth";
		public const string AUTH_COMPLETE = "AuthEvent_AUTHENTICATED";
		public const string ON_AUTH_HANDLE_COMPLETE = "onAuthorizedHandler_complete";

		public AuthEvent( string type, object data = null ) : base(type, false, data)
		{}
	}
}
