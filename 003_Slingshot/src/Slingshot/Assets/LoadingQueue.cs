using Lanmefen.Logging;
using strange.extensions.signal.impl;
using System.Collections.Generic;

namespace Slingshot.Assets
{
    /// <summary>
    /// Loading queue.
    /// This simple class is used to load and parse Pack in order without taking a lot of time to do it.
    /// </summary>
    public class LoadingQueue : AbstractQueue
    {
        private Signal<Dictionary<string, string>, IAssetPack> _assetSignal;

        /// <summary>
        /// Initializes a new instance of the <see cref="Slingshot.Assets.LoadingQueue"/> class.
        /// </summary>
        public LoadingQueue(bool autoStart) : base (autoStart)
        {
            // This must be set before start() runs, because start reads the limit to decide how
            // many slots to open.
            MAX_PARALLEL_REQUESTS_COUNT = 1;
            _assetSignal = new Signal<Dictionary<string, string>, IAssetPack>(); 
        }

        /// <summary>
        /// Gets the asset signal.
        /// </summary>
        /// <value>The asset signal.</value>
        public Signal<Dictionary<string, string>, IAssetPack> assetSignal 
        {
            get { return _assetSignal; } 
        }
      
        /// <summary>
        /// Determines whether this instance is valid the specified pack.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid the specified pack; otherwise, <c>false</c>.</returns>
        /// <param name="pack">Pack.</param>
        protected override bool isValid(IAssetPack pack)
        {
            // Packs that are loading or already loaded are rejected, so the same pack is not
            // loaded twice.
            return ((pack.getStatus() != AssetPackStatus.LOADING) &&
                    (pack.getStatus() != AssetPackStatus.LOADED));
        }

        /// <summary>
        /// Processs the pack.
        /// </summary>
        /// <param name="pack">Pack.</param>
        protected override void processPack(IAssetPack pack)
        {
            pack.getLoadingSuccessSignal().AddOnce(packLoaded);
            pack.getLoadingFailureSignal().AddOnce(packFailed);
            pack.getDownloadCompleteSignal().AddListener(packDownloadingProgress);

            pack.loadPackage();
        }

        /// <summary>
        /// Packs the failed.
        /// </summary>
        /// <param name="assetPack">Asset pack.</param>
        protected override void packFailed(IAssetPack assetPack)
        {
            // A failed pack is counted off like a loaded one, so the queue moves on to the next
            // pack.
            base.packFailed(assetPack);
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("type", "DOWNLOAD_FAILED");
			_assetSignal.Dispatch (map, assetPack);						
            assetPack.getLoadingSuccessSignal().RemoveListener(packLoaded);
            packLoaded(assetPack);
        }

        /// <summary>
        /// Packs the downloading progress.
        /// </summary>
        /// <param name="assetPack">Asset pack.</param>
        protected override void packDownloadingProgress(IAssetPack assetPack)
        {	
            Dictionary<string, string> map = new Dictionary<string, string>();
            map.Add("type", "DOWNLOAD_PROGRESS");
            map.Add("progress", assetPack.getProgress().ToString());
        	_assetSignal.Dispatch(map, assetPack);
        }

        /// <summary>
        /// Packs the loaded.
        /// </summary>
        /// <param name="assetPack">Asset pack.</param>
        protected override void packLoaded(IAssetPack assetPack)
        {
            base.packLoaded(assetPack);

            assetPack.getDownloadCompleteSignal().RemoveListener(packDownloadingProgress);           
        }
    }
}
