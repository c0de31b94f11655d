namespace Lanmefen.Util
{
	/// <summary>
	/// How PathUtils writes a path: forward slashes (else back slashes), and whether it starts and ends with one.
	/// </summary>
	[System.Flags]
	public enum PathFormat
	{
		ForwardSlash	= 1,
		LeadingSlash	= 2,
		TrailingSlash	= 4
	}
}
