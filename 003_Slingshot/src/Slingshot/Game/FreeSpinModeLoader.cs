/*
 * Loads a free spin machine mode the way the base loader does, but holds on to its asset packs.
 * beforeLoad retains each pack named by getAssetPackNames before the base load runs, and
 * afterUnload releases the same names after the base unload. The two overrides that return null
 * add no extra proto configs or asset packs, and the block and load overrides just defer to the
 * base.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Rest;

namespace Slingshot.Game
{
	public class FreeSpinModeLoader : MachineModeLoader
	{
		public FreeSpinModeLoader(MachineModeModel model, AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap,
			ConfigService configService, SlotsDownloadingQueue slotDownloadingQueue) : 
			base(model, assetManager, cascadeConfig, classMap, configService, slotDownloadingQueue)
		{
		}

		override protected void blockAssetPacks()
		{
			base.blockAssetPacks();
		}

		override protected void loadAssetPacks()
		{
			base.loadAssetPacks();
		}

		override protected List<KeyValuePair<string, string>> getAdditionalProtoConfigNames()
		{
			return null;
		}

		override protected List<string> getAdditionalAssetPackNames()
		{
			return null;
		}

        override public void beforeLoad()
        {
            List<string> names = getAssetPackNames();
            foreach (string name in names)
            {
                IAssetPack pack = _assetManager.getAssetPack(name);
                pack.retain();
            }
            base.beforeLoad();
        }

        override public void afterUnload()
        {
            // Release mirrors the retain in beforeLoad, so each load needs one matching unload to
            // keep the packs' counts balanced, and the name list must be the same at both points.
            List<string> names = getAssetPackNames();
            foreach (string name in names)
            {
                IAssetPack pack = _assetManager.getAssetPack(name);
                pack.release();
            }
            base.afterUnload();
        }
    }
}
