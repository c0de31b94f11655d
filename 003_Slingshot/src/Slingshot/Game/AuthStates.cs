/*
 * Authentication progress, from unauthenticated through several request states to authorized.
 */
namespace Slingshot.Game {
    public enum AuthStates {
        UNAUTH,
        REQUESTING_ANON_AUTH,
        REQUESTING_FACEBOOK_AUTH,
        REQUESTING_GOOGLE_AUTH,
        REQUESTING_AUTHORIZATION,
        AUTHORIZED
    }
}
