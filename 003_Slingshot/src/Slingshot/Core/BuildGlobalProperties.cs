using UnityEngine;
using Slingshot.Game;

namespace Slingshot.Core {

    public class BuildGlobalProperties
    {

        private const int _buildType = BuildTypes.ANDROID;

        private static bool _isDebug;
        private static bool _isDevelopment;
        private static bool _isKindle;

        public BuildGlobalProperties() { }

        public static void setup(BuildConfigModel configModel)
        {
            _isDevelopment = configModel.isDevelopmentBuild;
            _isDebug = configModel.isDebugBuild;
            _isKindle = configModel.isKindle;
        }

        public static void traceCapabilities()
        {
        }

        public static bool isMobile
        {
            get
            {
                return isAndroid || isIOS;
            }
        }

        public static bool isAndroid
        {
            get
            {
                return _buildType == BuildTypes.ANDROID;
            }
        }

        public static bool isKindle
        {
            get
            {
                return _isKindle;
            }
        }


        public static bool isIOS
        {
            get
            {
                return _buildType == BuildTypes.IOS;
            }
        }

        public static bool isDebug
        {
            get
            {
                return _isDebug;
            }
        }

        public static bool isDevelopment
        {
            get
            {
                return _isDevelopment;
            }
        }

        /*
		 * Attempt to detect if we're running on an Emulator
		 */
        public static bool isRunningOnEmulator
        {
            get
            {
                #if UNITY_EDITOR
                return true;
                #endif

                // assume we're not
                return false;
            }
        }
    }
}
