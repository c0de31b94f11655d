/*
 * Tracks a model's lifecycle as one of three states and lets callers run code once the model
 * becomes initialized. Subclasses call setInitialized when their data is ready. Listeners
 * registered through callWhenInitialized or initializedSignal then fire, and Dispose drops every
 * listener and marks the model disposed.
 */
using System;

using strange.extensions.signal.impl;

namespace Slingshot.Game
{
    public class BaseModel : IDisposable
    {
        private const uint STATE_CREATED = 0;
        private const uint STATE_INITIALIZED = 1;
        private const uint STATE_DISPOSED = 2;

        private uint _state = STATE_CREATED;

        protected Signal _initializedSignal;

        public BaseModel()
        {
        }

        /// <summary>
        /// The state changes only when the model is not already initialized, so repeated calls
        /// dispatch at most once per initialization. The signal exists only if someone asked for
        /// it, so with no listeners nothing is created.
        /// </summary>
        public void setInitialized()
        {
            if (!isInitialized)
            {
                _state = STATE_INITIALIZED;

                if (_initializedSignal != null)
                {
                    _initializedSignal.Dispatch();
                }
            }
        }

        public Signal initializedSignal
        {
            get
            {
                if (_initializedSignal == null)
                {
                    _initializedSignal = new Signal();
                }

                return _initializedSignal;
            }
        }

        public bool isInitialized
        {
            get { return _state == STATE_INITIALIZED; }
        }

        public bool isDisposed
        {
            get { return _state == STATE_DISPOSED; }
        }

        /// <summary>
        /// Runs the callback at once when the model is already initialized. Otherwise it registers
        /// the callback with AddOnce, so it fires on the next dispatch and is then removed.
        /// </summary>
        public void callWhenInitialized(Action callback)
        {
            if (isInitialized)
            {
                callback();
            }
            else
            {
                initializedSignal.AddOnce(callback);
            }
        }

        /// <summary>
        /// Listeners are cleared before the field is nulled, so a later initializedSignal access
        /// builds a fresh, empty signal.
        /// </summary>
        public void Dispose()
        {
            if (_initializedSignal != null)
            {
                _initializedSignal.RemoveAllListeners();
                _initializedSignal = null;
            }

            _state = STATE_DISPOSED;
        }
    }
}
