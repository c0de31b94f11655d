namespace Lanmefen.Logging
{
	/// <summary>
	/// Turns a log event into the text PersistentLogger writes to disk.
	/// </summary>
	public interface IPersistentLogConditioner
	{
		string ConditionLogEvent(LogEvent logEvent);
	}
}
