using Lanmefen.Logging;
using strange.extensions.signal.impl;

namespace Slingshot.Assets
{
    /// <summary>
    /// Downloading queue.
    /// This simple class is used to download Packs in order.
    /// </summary>
    public class DownloadingQueue : AbstractQueue
    {
        private float _loadedPackCount;

        private Signal<float> _signalProgress;
        private Signal _signalComplete;
        private Signal _signalError;

        /// <summary>
        /// Gets the signal progress.
        /// </summary>
        /// <value>The signal progress.</value>
        public Signal<float> signalProgress 
        {
            get { return _signalProgress; }
        }

        public Signal signalComplete
        {
            get { return _signalComplete; }
        }

        public Signal signalError
        {
            get { return _signalError; }
        }

        public DownloadingQueue(bool autoStart) : base (autoStart)
        {
            _loadedPackCount = 0;
            _signalProgress = new Signal<float>();
            _signalComplete = new Signal();
            _signalError = new Signal();
        }   

        /// <summary>
        /// Determines whether this instance is valid the specified pack.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid the specified pack; otherwise, <c>false</c>.</returns>
        /// <param name="pack">Pack.</param>
        protected override bool isValid(IAssetPack pack)
        {
            // This amounts to status == REMOTE, because the DOWNLOADING check adds nothing.
            return ((pack.getStatus() != AssetPackStatus.DOWNLOADING) &&
                    (pack.getStatus() == AssetPackStatus.REMOTE));
        }

        /// <summary>
        /// Processs the pack.
        /// </summary>
        /// <param name="pack">Pack.</param>
        protected override void processPack(IAssetPack pack)
        {
            if (isValid(pack))
            {
                // The status may have changed since the pack was enqueued. A pack that is no
                // longer REMOTE is counted as loaded straight away.
                pack.getSignalAvailable().AddOnce(packLoaded);
                pack.getLoadingFailureSignal().AddOnce(packFailed);
                // Progress is dispatched from the download-complete signal using AddListener, so
                // it is removed again in packLoaded.
                pack.getDownloadCompleteSignal().AddListener(onPackProgress);
                pack.downloadPackage();
            }
            else
            {
                packLoaded(pack); 
            }
        }

        private void onPackProgress(IAssetPack assetPack)
        {
            // For example, with 1 pack done, the current pack at 0.5, and 4 packs in total,
            // progress is (1 + 0.5) / 4 = 0.375.
            float progress = (_loadedPackCount + assetPack.getProgress()) / (float)_totalPacks;
            _signalProgress.Dispatch(progress);
        }

        /// <summary>
        /// Packs the loaded.
        /// </summary>
        /// <param name="assetPack">Asset pack.</param>
        protected override void packLoaded(IAssetPack assetPack)
        {
            ++_loadedPackCount;
            base.packLoaded(assetPack);

            assetPack.getDownloadCompleteSignal().RemoveListener(onPackProgress);
        }

        public override void enqueuePack(IAssetPack pack)
        {
            base.enqueuePack(pack);
        }

        /// <summary>
        /// Determines whether this instance is complete.
        /// </summary>
        /// <returns><c>true</c> if this instance is complete; otherwise, <c>false</c>.</returns>
        public bool isComplete()
        {
            for (int i = 0; i < _packsQueue.size; ++i)
            {
                if (_packsQueue[i].getStatus() == AssetPackStatus.REMOTE)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A failure does not call packLoaded, so the remaining count never reaches zero and
        /// signalComplete is not dispatched.
        /// </summary>
        protected override void packFailed(IAssetPack assetPack)
        {
            _signalError.Dispatch();
        }

        protected override void onComplete()
        {
            _signalComplete.Dispatch();
        }
    }
}
