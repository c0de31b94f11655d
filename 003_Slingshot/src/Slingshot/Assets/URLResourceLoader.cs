using UnityEngine;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Assets
{
    /// ***************************************************************************
    /// <summary>
    /// Used to load and asset bundle or texture2D from a remote location over the internet.
    /// </summary>
    /// ***************************************************************************
    public class URLResourceLoader : ResourceLoader
    {
        private WWW _loader;
        private string _url;
        private uint _totalLength;
        
        /// <summary>
        /// Constructor for the URLResourceLoader.
        /// </summary>
        /// <param name="url">A valid url for an asset bundle or texture2D.</param>
        /// <param name="totalLength">Not currently used.</param>
        /// <param name="timeoutLimit">The limit, in milliseconds, before a timeout occurs.</param>
        public URLResourceLoader(string url, uint totalLength = 0, uint timeoutLimit = 10000) : base(timeoutLimit)
        {
            _url = url;
            _totalLength = totalLength;
        }
        
        /// <summary>
        /// Returns the asset bundle associated with this loader.
        /// </summary>
        /// <returns>An asset bundle or null.</returns>
        public override System.Object getData()
        {
            // Throws if called before loading or after unload, because _loader is null at those
            // times.
            return _loader.assetBundle; 
        }
        
        /// <summary>
        /// Returns the load progress for the load operation as a value between 0.0f and 1.0f.
        /// </summary>
        /// <returns>The load progress.</returns>
        public override float getProgress()
        {
			return 0f;
        }
        
        /// <summary>
        /// Releases the resource associated with this loader. 
        /// The resource may not immediately claim the resources taken up.
        /// </summary>
        public override void unload()
        {
            base.unload();
            _loader = null;
        }

        protected override void startLoading()
        {
            // A WWW that already exists is treated as complete once its download has finished.
            if (_loader != null && _loader.isDone)
            {
                handleCompletion();
            }
            else if (_loader != null)
            {
                addLoadListeners();
            }
            else
            {
                // Version 0 is passed, so Unity's cache lookup is keyed only by the URL.
                _loader = WWW.LoadFromCacheOrDownload(_url, 0);
                addLoadListeners();
            }
        }

        protected override void stopLoading()
        {
			removeLoadListeners ();
			// unload sets _isLoaded to false and clears the WWW, so the next load() starts a fresh
			// download.
			unload();
        }

		protected override void handleCompletion()
        {
            removeLoadListeners();
            base.handleCompletion();
        }

        protected override void handleFailure()
        {
            removeLoadListeners();

            base.handleFailure();
        }

        private void urlLoadCompletion()
        {
			handleCompletion ();
        }

        private void addLoadListeners()
        {
        }

        private void removeLoadListeners()
        {
        }
    }
}
