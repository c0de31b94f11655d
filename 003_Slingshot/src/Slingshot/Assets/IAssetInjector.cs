namespace Slingshot.Assets
{
	/// <summary>
	/// Loads the packs a target's asset metadata names, then builds and injects its members.
	/// </summary>
	public interface IAssetInjector
	{
		void loadAssets();
		void injectTarget();
	}
}
