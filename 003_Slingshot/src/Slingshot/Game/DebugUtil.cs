using Lanmefen.Logging;

namespace Slingshot.Game
{
	/// <summary>
	/// Debug checks that log instead of stopping the game.
	/// </summary>
	public static class DebugUtil
	{
		public static void Assert(bool condition)
		{
			if (!condition)
			{
				Logger.LogError(LogGroups.Gameplay, "Assertion failed: " + System.Environment.StackTrace);
			}
		}
	}
}
