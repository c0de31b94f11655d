namespace Slingshot.GoogleServices
{
	/// <summary>
	/// Account event names the Google Games service listens for and reports to gameplay.
	/// </summary>
	public static class AccountManager
	{
		public const string GET_PLAYER_STATS_SUCCESS = Slingshot.Game.RestEvents.GET_PLAYER_STATS_SUCCESS;
		public const string REFRESH_TOKEN_SUCCEEDED = GoogleGamesEvent.REATTEMPT_LOGIN_SUCCEEDED;
		public const string REFRESH_TOKEN_FAILED = GoogleGamesEvent.REATTEMPT_LOGIN_FAILED;
	}
}
