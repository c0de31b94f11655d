/*
 * Holds the event name for requesting a version check.
 */
namespace Slingshot.Version
{
	public class VersionEvents
	{
		// Signals
		public const string VERSION_CHECK = "VersionEvents_VersionCheck";
	}
}
