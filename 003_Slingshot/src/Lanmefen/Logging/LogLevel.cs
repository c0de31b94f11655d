namespace Lanmefen.Logging
{
	/// <summary>
	/// Severity, most severe first: a logger set to a level keeps that level and the ones above it.
	/// </summary>
	public enum LogLevel
	{
		Assert,
		Exception,
		Error,
		Warning,
		Info,
		Debug,
		Verbose
	}
}
