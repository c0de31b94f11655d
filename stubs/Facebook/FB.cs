// Stands in for the Facebook Unity SDK's FB, FBResult and its delegates. There is no Facebook here: the player has no
// account and login is cancelled, unless a test's own call to TestLogIn gives one; dialogs are cancelled. Callbacks come
// on the next main-thread frame, as the SDK's do.
using System;
using System.Collections.Generic;

public delegate void InitDelegate();

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public string Text { get; private set; }
    public string Error { get; private set; }

    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }
}

public static class FB
{
    const string Cancelled = "{\"cancelled\":true}";

    static string _account;
    static string _accessToken;

    public static bool IsLoggedIn { get { return _accessToken != null; } }

    public static string UserId { get { return IsLoggedIn ? _account : ""; } }

    public static string AccessToken { get { return _accessToken ?? ""; } }

    /// <summary>Test hook: the player has this Facebook account and is logged in with it (null: no account, logged out).</summary>
    public static void TestLogIn(string userId)
    {
        _account = userId;
        _accessToken = userId == null ? null : Guid.NewGuid().ToString("N");
    }

    public static void Init(InitDelegate onInitComplete)
    {
        UnityThreadHelper.Dispatcher.Dispatch(() => onInitComplete());
    }

    /// <summary>Logs in with the player's account, if a test gave one; otherwise the player cancels.</summary>
    public static void Login(string scope, FacebookDelegate callback)
    {
        if (_account != null && _accessToken == null) _accessToken = Guid.NewGuid().ToString("N");
        FBResult result = IsLoggedIn ? new FBResult("{\"user_id\":\"" + _account + "\",\"access_token\":\"" + _accessToken + "\"}") : new FBResult(Cancelled);
        UnityThreadHelper.Dispatcher.Dispatch(() => callback(result));
    }

    public static void Logout() { _accessToken = null; }

    /// <summary>The dialogs the code asked for, as "method: what it was given", in order.</summary>
    public static readonly List<string> Dialogs = new List<string>();

    public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback)
    {
        Dialogs.Add("apprequests: " + message + " " + string.Join(",", filters ?? new List<object>()));
        Dialog(callback);
    }

    public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource,
        string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
    {
        Dialogs.Add("feed: " + link + " " + picture);
        Dialog(callback);
    }

    /// <summary>Nobody is there to fill in a dialog: it is cancelled (an error when not logged in).</summary>
    static void Dialog(FacebookDelegate callback)
    {
        FBResult result = IsLoggedIn ? new FBResult(Cancelled) : new FBResult(null, "The user is not logged in");
        if (callback != null) UnityThreadHelper.Dispatcher.Dispatch(() => callback(result));
    }
}
