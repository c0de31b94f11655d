/*
 * Numeric Facebook error codes plus the error type string that marks an OAuth failure.
 */
namespace Slingshot.Social
{
	public class FacebookErrorCode
    {
		/// <summary>
		/// Not assigned, so it holds the uint default of 0.
		/// </summary>
		public static uint INVALID;
		public static uint OPERATION_CANCELLED = 1;
		public static uint LOGIN_FAILED_OR_CANCELLED = 2;
		public static uint REQUEST_CONNECTION_API = 3;
		public static uint PROTOCOL_MISMATCH = 4;
		public static uint HTTP_ERROR = 5;
		public static uint NON_TEXT_MIME_TYPE_RETURNED = 6;
		public static uint DIALOG = 7;
		public static uint APP_EVENTS = 8;
		public static uint SYSTEM_API = 9;
		public static uint PUBLISH_INSTALL_RESPONSE = 10;
		public static uint APP_ACTIVATED_WHILE_PENDING_APP_CALL = 11;
		public static uint UNTRUSTED_URL = 12;
		public static uint MALFORMED_URL = 13;
		public static uint SESSION_RECONNECT_IN_PROGRESS = 14;

		/// <summary>
		/// FacebookErrorHandler compares a Graph error's "type" value against this string to decide
		/// whether to ask for reauthorization.
		/// </summary>
		public static string OAUTH_EXCEPTION = "OAuthException";
    }
}
