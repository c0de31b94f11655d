/*
 * Keeps a device id and a user id in memory and mirrors them, plus an anonymous id, into three
 * persistent key-string stores. The getters prefer the in-memory value and fall back to the stored
 * copy only when both stored ids are non-empty. setIdentity writes memory and storage, logs
 * through the injected watchdog, then dispatches "FetchSynergyId_Complete" on the context
 * dispatcher. Both injected properties must be set before setIdentity runs.
 * setCachedIdentityIfAvailable replays a stored pair through setIdentity, and the fresh-install
 * flag lives only in memory.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class SynergyIdentity
    {
        public SynergyIdentity()
        {
            // Each store is keyed by one of the constants below, so the cached getters can read
            // stored values before any identity is set in this process.
            _eaDeviceIdStore = new PersistentKeyStringValue(EA_DEVICE_ID_KEY);
            _synergyUserIdStore = new PersistentKeyStringValue(SYNERGY_USERID_KEY);
            _anonSynergyIdStore = new PersistentKeyStringValue(SYNERGY_ANONID_KEY);
            _freshInstallFlag = false;
        }

        public const string EA_DEVICE_ID_KEY = "EADeviceId";
        public const string SYNERGY_USERID_KEY = "SynergyUserId";
        public const string SYNERGY_ANONID_KEY = "SynergyAnonId";
        
        public PersistentKeyStringValue _eaDeviceIdStore;
        public PersistentKeyStringValue _synergyUserIdStore;
        public PersistentKeyStringValue _anonSynergyIdStore;

        /// <summary>
        /// Null until setIdentity runs; a null field, not an empty one, is what sends the getters
        /// to the stored copy.
        /// </summary>
        private string _synergyUserId;
        private string _eaDeviceId;
        private bool _freshInstallFlag;

        [Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher _eventDispatcher { get; set; }

        [Inject] public LoadingWatchdog _loadingWatchDog { get; set; }

        public bool isSet
        {
            // Because the getters fall back to storage, this is also true when only a stored pair
            // exists and setIdentity has not run yet.
            get { return !string.IsNullOrEmpty(synergyUserId) && !string.IsNullOrEmpty(eaDeviceId); }
        }

        public bool isCached
        {
            get { return !string.IsNullOrEmpty(cachedSynergyUserId) && !string.IsNullOrEmpty(cachedEaDeviceId); }
        }

        public string synergyUserId
        {
            get
            {
                // Example: stored device id "d" and user id "u", nothing set in memory: the field
                // is null, isCached is true, and "u" is returned. If the stored device id is
                // empty, isCached is false and this returns empty even though "u" is stored.
                if (_synergyUserId != null)
                    return _synergyUserId;

                if (isCached)
                    return cachedSynergyUserId;

                return string.Empty;
            }
        }

        public string eaDeviceId
        {
            get
            {
                if (_eaDeviceId != null)
                    return _eaDeviceId;

                if (isCached)
                    return cachedEaDeviceId;

                return string.Empty;
            }
        }

        public string cachedSynergyUserId
        {
            get { return _synergyUserIdStore.value; }
        }

        public string cachedEaDeviceId
        {
            get { return _eaDeviceIdStore.value; }
        }

        public string cachedSynergyAnonId
        {
            get { return _anonSynergyIdStore.value; }
        }

        public bool freshInstallFlag
        {
            get { return _freshInstallFlag; }
        }


        public void setAnonSynergyId(string anonSynergyId)
        {
            _anonSynergyIdStore.value = anonSynergyId;
        }
        
        public void setFreshInstallFlag()
        {
            _freshInstallFlag = true;
        }

        public void setIdentity(string eaDeviceId, string synergyId)
        {
            // Memory fields are assigned before the dispatch, so listeners reading synergyUserId
            // or eaDeviceId see the new pair.
            _eaDeviceId = eaDeviceId;
            _synergyUserId = synergyId;
            _eaDeviceIdStore.value = eaDeviceId;
            _synergyUserIdStore.value = synergyId;

            _loadingWatchDog.appendLog("SynergyIdentity::setIdentity SynergyId: " + _synergyUserId);

            // Dispatched last, after storage and logging are done.
            _eventDispatcher.Dispatch("FetchSynergyId_Complete");
        }

        public bool setCachedIdentityIfAvailable()
        {
            // Same test as isCached. On success the stored values are written back unchanged and
            // the completion event fires. On false nothing is dispatched.
            if (!string.IsNullOrEmpty(_synergyUserIdStore.value) &&
                !string.IsNullOrEmpty(_eaDeviceIdStore.value))
            {
                setIdentity(_eaDeviceIdStore.value, _synergyUserIdStore.value);
                return true;
            }

            return false;
        }
    }
}
