/*
 * Defines the fixed set of named server environments, each pairing a game server URL with an auth
 * URL, and tracks which one is current. The constructor is private, so the static instances
 * declared here are the only environments; getAllEnvironments builds their list lazily and
 * setCurrentEnvironment resolves a name against it. Until a name is set, the current environment
 * is PROD. isRunningOnProduction compares references, which holds because each environment exists
 * exactly once.
 */
namespace Slingshot.Core {
    public class ServerEnvironment {
        public static string CHEAT_ENVIRONMENT_KEY = "cheatEnvironmentKey";
        public static string CHEAT_ASSET_BUCKET_KEY = "cheatAssetBucketKey";
        public static string CHEAT_CONFIG_BUCKET_KEY = "cheatConfigBucketKey";

        public static ServerEnvironment PROD = new ServerEnvironment("prod", "https://server-prod.example/", "https://auth.example/");
        public static ServerEnvironment STAGE = new ServerEnvironment("stage", "https://server-stage.example/", "https://auth-stage.example/");
        public static ServerEnvironment DEV = new ServerEnvironment("dev", "https://server-dev.example/", "https://auth-int.example/");
        public static ServerEnvironment INT = new ServerEnvironment("int", "https://server-int.example/", "https://auth-int.example/");
        public static ServerEnvironment INT_TWO = new ServerEnvironment("int-two", "https://server-integration-two.example/", "https://auth-stage.example/");
        public static ServerEnvironment STABILITY = new ServerEnvironment("stability", "https://server-stability.example/", "https://auth-stage.example/");
        public static ServerEnvironment STABILITY_TWO = new ServerEnvironment("stability-two", "https://server-stability-two.example/", "https://auth-stage.example/");
        public static ServerEnvironment LOADTEST = new ServerEnvironment("loadtest", "https://server-loadtest.example/", "https://auth-stage.example/");
        // This machine: the game-server stand-in (stubs/GameServer) started by Host on its default port.
        public static ServerEnvironment LOCAL = new ServerEnvironment("local", "http://127.0.0.1:8642/", "http://127.0.0.1:8642/");

        private ServerEnvironment(string name, string serverUrl, string tntAuthUrl) {
            _name = name;
            _serverUrl = serverUrl;
            _tntAuthUrl = tntAuthUrl;
        }
        
        private string _name;
        public string name {
            get {
                return _name;
            }
        }
        
        private string _serverUrl;
        public string serverUrl {
            get {
                return _serverUrl;
            }
        }

        private string _tntAuthUrl;
        public string tntAuthUrl {
            get {
                return _tntAuthUrl;
            }
        }
        
        /// <summary>
        /// The list is built on the first call and reused afterwards; its order, from DEV to LOCAL,
        /// is the order getEnvironmentByName searches.
        /// </summary>
        public static BetterList<ServerEnvironment> getAllEnvironments() {
            if (_environmentList == null) {
                _environmentList = new BetterList<ServerEnvironment>();
                _environmentList.Add(ServerEnvironment.DEV);
                _environmentList.Add(ServerEnvironment.INT);
                _environmentList.Add(ServerEnvironment.INT_TWO);
                _environmentList.Add(ServerEnvironment.STABILITY);
                _environmentList.Add(ServerEnvironment.STABILITY_TWO);
                _environmentList.Add(ServerEnvironment.LOADTEST);
                _environmentList.Add(ServerEnvironment.STAGE);
                _environmentList.Add(ServerEnvironment.PROD);
                _environmentList.Add(ServerEnvironment.LOCAL);
            }
            return _environmentList;
        }
        
        private static ServerEnvironment getEnvironmentByName(string newEnvironment) {
            BetterList<ServerEnvironment> environmentList = ServerEnvironment.getAllEnvironments();
            for (int index = 0; index < environmentList.size; index++) {
                // The requested name is lowercased before an exact comparison, so "Stage" finds
                // STAGE; a null name throws on ToLower.
                if (string.Equals(environmentList[index].name, newEnvironment.ToLower())) {
                    return environmentList[index];
                }
            }
            // An unknown name is logged and falls back to PROD instead of failing, so a misspelt
            // name selects production.
            Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Core, "Environment not found: " + newEnvironment);
            return ServerEnvironment.PROD;
        }

        public static bool isRunningOnProduction() {
            return _currentEnvironment == PROD;
        }

        /// <summary>
        /// Static field initializers run in textual order, so PROD is already constructed when this
        /// default is assigned, and _environmentList is set to null before any static method can
        /// run.
        /// </summary>
        private static ServerEnvironment _currentEnvironment = ServerEnvironment.PROD;
        public static ServerEnvironment currentEnvironment {
            get {
                return _currentEnvironment;
            }
        }
        public static void setCurrentEnvironment(string environmentName) {
            _currentEnvironment = ServerEnvironment.getEnvironmentByName(environmentName);
        }

        private static BetterList<ServerEnvironment> _environmentList = null;
    }
}
