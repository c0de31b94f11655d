/*
 * Loads named configurations as a given type, reporting through a success callback and an optional
 * failure callback. initialize takes a CDN base URL, a config index and a storage target, and
 * isInitialized reports readiness.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game {
    /**
     * Singleton service to handle loading the host application's configuration(s).
     */
    public interface ConfigService {
        void getConfig(string name, Type type, EventCallback success, EventCallback failure = null, bool forceLoadFromCDN = false);
        void initialize(string configCdnBaseUrl, ConfigIndex configIndex, string targetConfigStorage);
        bool isInitialized { get; }
    }
}
