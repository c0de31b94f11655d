using Lanmefen.Util;

/// <summary>
/// The start's first step, called by BootstrapComponent.Awake on the "__Bootstrap" object.
/// </summary>
public static class Bootstrap
{
	/// <summary>
	/// Settings the bootstrap object carries (BootstrapComponent.BuildSettings).
	/// </summary>
	public static StringDictionary BuildSettings
	{
		get { return BootstrapComponent.Instance.BuildSettings; }
	}

	/// <summary>
	/// Puts the Updater on "__Bootstrap" from the main thread: its Update is what runs Loom's main-thread queue.
	/// </summary>
	public static void Initialize()
	{
		Updater.CreateInstanceNow();
	}

	/// <summary>
	/// The Updater goes with the "__Bootstrap" object; the next Initialize makes a new one.
	/// </summary>
	public static void OnDestroy()
	{
	}
}
