using UnityEngine;
using System;
using Lanmefen.Logging;
using Lanmefen.Util;
using Slingshot.Core;
using Logger = Lanmefen.Logging.Logger;

namespace Slingshot.Assets
{
    /// ***************************************************************************
    /// <summary>
    /// The base class for any class that needs to load, unload, or otherwise 
    /// manage any resource on disk or internet.
    /// </summary>
    /// ***************************************************************************
    public class ResourceLoader : IResourceLoader
    {
        private Action _callbackProgress;
        private Action _callbackFailure;
        private Action _callbackTimeout;
        private Action _callbackCompleted;

        private bool _isLoading;
        private uint _timeoutLimit = 10000; // 10 secs
        protected bool _isLoaded;
        protected TimerPlus _timeoutClock;

        /// <summary>
        /// Constructor for the resource loader base.
        /// </summary>
        /// <param name="timeoutLimit">If the resource loader loads longer than this timeout an event
        /// is dispatch and the resourceloader is stopped and unloaded.</param>
        public ResourceLoader(uint timeoutLimit)
        {
            _timeoutLimit = timeoutLimit;
            _isLoading = false;
            _isLoaded = false;
        }

        /// <summary>
        /// Returns the progress of the load state of the resource.
        /// </summary>
        /// <returns>A value between 0.0f and 1.0f</returns>
        public virtual float getProgress()
        {
            return 0f;
        }

        /// <summary>
        /// Returns the data associated with the loader if any. Some loaders don't needed to 
        /// maintain or reference that data so this could return null.
        /// </summary>
        /// <returns>The associated data object.</returns>
        public virtual System.Object getData()
        {
            return null;
        }

      
        /// <summary>
        /// Clears the associated data if any. 
        /// The data will be removed it will no longer be available for use by this loader.
        /// </summary>
        public virtual void clearData()
        {
        }

        /// <summary>
        /// Kicks off the load of the resource associated with this loader.
        /// </summary>
        public void load()
        {
            // A resource that is already loaded completes immediately and is not loaded again.
            if (_isLoaded == true)
            {
                handleCompletion();
            }
            else
            {
                _isLoading = true;
                startLoading();
            }
        }

        /// <summary>
        /// Used to cancel any load related operations. This will have the same affect as a load timeout.
        /// It calls stopLoading and then handleFailure.
        /// </summary>
        public void stop()
        {
            // Stops the timer before cancelling, so a timeout cannot fire after stop() has been
            // called.
            if (_timeoutClock != null)
            {
                _timeoutClock.stop();
            }
            if (_isLoading == true)
            {
                stopLoading();
                _isLoading = false;
            }
        }

        /// <summary>
        /// Releases the resource associated with this loader. 
        /// The resource may not immediately claim the resources taken up.
        /// </summary>
        public virtual void unload()
        {
            _isLoaded = false;
        }

        protected virtual void startLoading()
        {
            Logger.LogError(LogGroups.Assets, "ResourceLoader.startLoading method not implemented in derived class");
        }

        protected virtual void stopLoading()
        {
			Logger.LogError(LogGroups.Assets, "ResourceLoader.stopLoading method not implemented in derived class");
        }

        /// <summary>
        /// The one-shot timeout is started in handleOpening and not in load(). Subclasses must call
        /// handleOpening for the timeout to take effect.
        /// </summary>
        private void startOneShotTimer()
        {
            if (_timeoutClock == null)
            {
                _timeoutClock = TimerPlus.startTimer(_timeoutLimit, handleTimeout);
            }
            else
            {
                _timeoutClock.setTimer(_timeoutLimit, TimerType.ONE_SHOT, handleTimeout);
            }
        }

        protected void handleOpening()
        {
            startOneShotTimer();
        }

        protected virtual void handleCompletion()
        {
            if (_timeoutClock != null)
            {
                _timeoutClock.stop();
            }
            // The timer is dropped once loading completes, so the next load creates a new timer.
            _timeoutClock = null;
            _isLoaded = true;
            _isLoading = false;

            if (_callbackCompleted != null)
            {
                // Completion is queued onto the main thread, but failure and timeout callbacks run
                // on the calling thread.
                Loom.QueueOnMainThread(_callbackCompleted, false);
            }
        }

        protected virtual void handleFailure()
        {
            if (_timeoutClock != null)
            {
                _timeoutClock.stop();
            }
            _isLoading = false;
            if (_callbackFailure != null)
            {
                _callbackFailure();

            }
        }

        private void handleTimeout()
        {
            // The order matters. stop() unloads and clears _isLoading, then the timeout callback
            // runs, and then the failure callback runs.
            stop();
            if (_callbackTimeout != null)
            {
                _callbackTimeout();
            }
            handleFailure();           
        }

        public virtual void dispose()
        {
            _timeoutClock = null;
        }

        public Action onCompleted
        {
            set { _callbackCompleted = value; }
        }

        public  Action onFailed
        {
            set { _callbackFailure = value; }
        }

        public Action onProgress
        {
            set { _callbackProgress = value; }
        }

        public Action onTimeout
        {
            set { _callbackTimeout = value; }
        }

    }
}
