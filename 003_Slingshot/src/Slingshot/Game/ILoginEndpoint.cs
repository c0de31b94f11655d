/*
 * A single login endpoint: it logs in and out and exposes its login state, access token, account
 * id and endpoint type.
 */
namespace Slingshot.Game {
    public interface ILoginEndpoint {
        void logIn();
        void logOut();
        bool isLoggedIn { get; }
        string accessToken { get; }
        string accountId { get; set; }
        LoginEndpointType endpointType { get; }
    }
}
