/*
 * Treats the four requesting states as pending, so AuthService.reauthenticate waits instead of
 * starting another attempt.
 */
namespace Slingshot.Game
{
	public static class AuthStatesExtension
	{
		public static bool isPending(this AuthStates state)
		{
			return(state == AuthStates.REQUESTING_ANON_AUTH ||
				state == AuthStates.REQUESTING_FACEBOOK_AUTH ||
				state == AuthStates.REQUESTING_AUTHORIZATION ||
				state == AuthStates.REQUESTING_GOOGLE_AUTH);
		}
	}
}
