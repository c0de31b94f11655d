namespace Slingshot.Game
{
	public class CascadeUniqueEncryptedFileKeys 
	{
		/// <summary>
		/// Key names for values stored in the encrypted file; changing one orphans data already
		/// saved under it.
		/// </summary>
		public const string FACEBOOK_DESKTOP = "facebook_desktop";
		public const string AUTH_EXTERNAL_LOGIN = "auth-external-login";
		public const string ANON_SECRET = "anon-secret";
		public const string SESSION_TOKEN = "session-token";
	}
}
