/*
 * Treats the web view closing as a failed Google Games sign-in by dispatching SIGN_IN_FAILED.
 */
using Slingshot.GoogleServices;
using UnityEngine;

public class GPGSWebViewListener : MonoBehaviour {

    private void OnWebViewClosed()
    {
        VelvetGoogleGames.games.Dispatch(GoogleGamesEvent.SIGN_IN_FAILED, new GoogleGamesEvent(GoogleGamesEvent.SIGN_IN_FAILED, false, false));
    }
}
