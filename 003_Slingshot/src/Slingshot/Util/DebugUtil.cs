using Lanmefen.Logging;

namespace Slingshot.Util
{
	public static class DebugUtil
	{
		/// <summary>
		/// Logs an error when the condition does not hold; execution goes on.
		/// </summary>
		public static void Assert(bool condition)
		{
			if (!condition)
			{
				Logger.LogError(LogGroups.Core, "Assertion failed: " + System.Environment.StackTrace);
			}
		}
	}
}
