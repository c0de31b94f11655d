// Stands in for the Facebook Unity SDK's FB: the player is not logged in unless a test's own call to TestLogIn logs in.
public static class FB
{
    static string _userId;

    public static bool IsLoggedIn { get { return _userId != null; } }

    public static string UserId { get { return _userId ?? ""; } }

    /// <summary>Test hook: logs the player in as the given Facebook user (null logs out).</summary>
    public static void TestLogIn(string userId) { _userId = userId; }
}
