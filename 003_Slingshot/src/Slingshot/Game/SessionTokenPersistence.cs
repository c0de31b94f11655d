/*
 * Persists the session token as a string under the key session-token.
 */
using Slingshot.Save;

namespace Slingshot.Game
{
	public class SessionTokenPersistence: PersistentKeyStringValue
	{
		public SessionTokenPersistence()
			:base("session-token")
		{
			
		}
	}
}
