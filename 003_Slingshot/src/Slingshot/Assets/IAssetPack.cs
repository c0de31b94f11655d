using System.Collections.Generic;
using strange.extensions.signal.impl;
using Slingshot.Core;

namespace Slingshot.Assets
{
	/// <summary>
	/// A named, versioned group of assets that is downloaded, parsed and loaded as a whole.
	/// </summary>
	public interface IAssetPack : IRetainable
	{
		string getName();
		float getVersion();
		float getProgress();
		AssetPackStatus getStatus();
		bool isLoaded();
		bool isSameVersionAs(IAssetPack assetPack);

		IAsset getAsset(string assetName);
		IAsset getAssetSafe(string assetName);
		List<IAsset> getAssets();

		void loadPackage();
		void downloadPackage();
		void deletePackage();

		Signal<IAssetPack> getLoadingSuccessSignal();
		Signal<IAssetPack> getLoadingFailureSignal();
		Signal<IAssetPack> getDownloadingProgressSignal();
		Signal<IAssetPack> getDownloadCompleteSignal();
		Signal<IAssetPack> getSignalAvailable();
	}
}
