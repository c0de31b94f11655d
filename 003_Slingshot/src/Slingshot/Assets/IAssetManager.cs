namespace Slingshot.Assets
{
	public interface IAssetManager
	{
		IAssetPack getAssetPack(string packageName);
		/// <summary>
		/// packName defaults to null, so callers may look an asset up by name alone.
		/// </summary>
		IAsset getAsset(string assetName, string packName = null);
		void enqueuePack(IAssetPack pack);
	}
}
