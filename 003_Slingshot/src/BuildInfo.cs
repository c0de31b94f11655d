/// <summary>
/// Facts stamped into a build. The DLC url is the one read (GameSettings.DlcUrl): when stamped, it overrides the
/// settings asset; this build stamps none.
/// </summary>
public class BuildInfo
{
	public class BuildData
	{
		public string DlcUrl { get; set; }
	}

	public static BuildInfo Instance { get; } = new BuildInfo();

	public BuildData Data { get; } = new BuildData();
}
