namespace Slingshot.Assets
{
	/// <summary>
	/// Members take the values 0 to 6 in declaration order, so inserting or reordering renumbers
	/// every later member.
	/// </summary>
	public enum AssetPackStatus
	{
		AVAILABLE,
		BUNDLED,
		REMOTE,
		NEED_TO_DOWNLOAD,
		DOWNLOADING,
		LOADING,
		LOADED
	}
}
