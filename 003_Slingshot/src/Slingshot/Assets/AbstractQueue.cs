using Lanmefen.Util;
using Lanmefen.Logging;
using strange.extensions.signal.impl;


namespace Slingshot.Assets
{
    /// <summary>
    /// Abstract queue.
    /// 
    /// </summary>
    public class AbstractQueue
    {
        /// <summary>
        /// The queue identifier.
        /// </summary>
        private string _queueId;
        /// <summary>
        /// The packs queue.
        /// </summary>
        protected BetterList<IAssetPack> _packsQueue;
        /// <summary>
        /// The is queue active.
        /// </summary>
        private bool _isQueueActive;
        /// <summary>
        /// The auto start.
        /// </summary>
        private bool _autoStart;
        /// <summary>
        /// The total packs.
        /// </summary>
        protected uint _totalPacks;
        /// <summary>
        /// The number of packs remaining to be loaded.
        /// </summary>
        protected uint _numberOfPacksRemainingToBeLoaded;
        /// <summary>
        /// The maximum number of parallel requests.
        /// </summary>
        protected int MAX_PARALLEL_REQUESTS_COUNT = 4;

        /// <summary>
        /// Initializes a new instance of the <see cref="Slingshot.Assets.AbstractQueue"/> class.
        /// </summary>
        /// <param name="autoStart">If set to <c>true</c> auto start.</param>
        public AbstractQueue(bool autoStart)
        {
            _packsQueue = new BetterList<IAssetPack>();
            _isQueueActive = false;
            _autoStart = autoStart;
        }
        
        /// <summary>
        /// Gets a value indicating whether this instance is queue active.
        /// </summary>
        /// <value><c>true</c> if this instance is queue active; otherwise, <c>false</c>.</value>
        public bool isQueueActive
        {
            get { return _isQueueActive; }
        }

        /// <summary>
        /// Gets or sets the queue identifier.
        /// </summary>
        /// <value>The queue identifier.</value>
        public string queueId
        {
            get { return _queueId; }
            set { _queueId = value; }
        }

        /// <summary>
        /// Enqueues the pack.
        /// </summary>
        /// <param name="pack">Pack.</param>
        public virtual void enqueuePack(IAssetPack pack)
        {
            // Rejects packs that fail isValid and packs that are already waiting. A pack that has
            // already been dequeued can be added again.
            if (isValid(pack) && _packsQueue.IndexOf(pack) == -1)
            {
                ++_totalPacks;
                _packsQueue.Add(pack);
                ++_numberOfPacksRemainingToBeLoaded;

                // Auto start fires only when the queue is idle. Packs added while it is active are
                // picked up by the next call to loadNextPack.
                if (_autoStart && !_isQueueActive)
                {
                    start();
                }
            }
        }

        /// <summary>
        /// Start this instance.
        /// </summary>
        public void start()
        {
            _isQueueActive = true;
            // Starts as many slots as the limit allows. Any slot beyond the number of queued packs
            // does nothing.
            for (int loadNextPackRequestIndex = 0; loadNextPackRequestIndex < MAX_PARALLEL_REQUESTS_COUNT; ++loadNextPackRequestIndex)
            {
                loadNextPack();
            }
        }

        /// <summary>
        /// Check if the pack should be enqueued in the loader queue.
        /// </summary>
        /// <returns><c>true</c>, if valid was ised, <c>false</c> otherwise.</returns>
        /// <param name="pack">Pack.</param>
        protected virtual bool isValid(IAssetPack pack)
        {
            return true;
        }

        /// <summary>
        /// Loads the next pack.
        /// </summary>
        private void loadNextPack()
        {
            if (_packsQueue.size > 0)
            {
                IAssetPack pack = _packsQueue[0];
                _packsQueue.RemoveAt(0);
                processPack(pack);
                pack = null;
                
                // Called once for each pack that is dequeued.
                AssetManager.current.nudgeGC();
            }
        }

        /// <summary>
        /// Processs the pack.
        /// </summary>
        /// <param name="pack">Pack.</param>
        protected virtual void processPack(IAssetPack pack)
        {
            Logger.LogError(LogGroups.Assets, "You need to implement processPack!");
        }

        protected virtual void packFailed(IAssetPack assetPack)
        {
        }
        /// <summary>
        /// Packs the loaded.
        /// </summary>
        /// <param name="assetPack">Asset pack.</param>
        protected virtual void packLoaded(IAssetPack assetPack)
        {
            // Underflow wraps this uint to a very large value. That happens if packLoaded runs
            // more often than packs were enqueued.
            --_numberOfPacksRemainingToBeLoaded;
            if (_numberOfPacksRemainingToBeLoaded > 0)
            {
                // The next pack is started through Loom on the main thread, so completion
                // callbacks may come from other threads.
                Loom.QueueOnMainThread(loadNextPack, true);
            }
            else
            {
                _isQueueActive = false;
                onComplete();
            }
        }

        protected virtual void onComplete()
        {
        }

        protected virtual void packDownloadingProgress(IAssetPack assetPack)
        {
        }       
    }
}
