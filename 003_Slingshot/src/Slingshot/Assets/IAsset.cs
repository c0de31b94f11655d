using strange.extensions.signal.impl;
using Slingshot.Core;

namespace Slingshot.Assets
{
	/// <summary>
	/// A reference-counted resource of a pack, loaded through its resource loader on first retain.
	/// </summary>
	public interface IAsset : IRetainable
	{
		string getName();
		string getEntryName();
		void setPackName(string packName);
		void setResourceLoader(ResourceLoader resourceLoader);

		Signal<IAsset> getAssetReadySignal();
		Signal<IAsset> getLoadingFailureSignal();
		Signal<IAsset> getLoadingTimedOutSignal();
	}
}
