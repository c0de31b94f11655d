/*
 * Maps the build platform flags to a platform name string. Kindle is tested before Android, so a
 * Kindle build reports "ANDROID_AMAZON" even if its Android flag is also set. A build with none of
 * the three flags gets "UNKNOWN".
 */
namespace Slingshot.Game
{
    public class DevicePlatformService
    {
        public DevicePlatformService()
        {
        }

        public string getDevicePlatform()
        {
            string devicePlatform;

            if (isKindleFire())
            {
                devicePlatform = "ANDROID_AMAZON";
            }
            else if (isAndroid())
            {
                devicePlatform = "ANDROID_GOOGLE";
            }
            else if (isIOS())
            {
                devicePlatform = "IOS";
            }
            else
            {
                devicePlatform = "UNKNOWN";
            }

            return devicePlatform;
        }

        public bool isAndroid()
        {
            return Core.BuildGlobalProperties.isAndroid;
        }

        public bool isIOS()
        {
            return Core.BuildGlobalProperties.isIOS;
        }

        public bool isKindleFire()
        {
            return Core.BuildGlobalProperties.isKindle;
        }

        private bool startsWith(string haystack, string needle)
        {
            return haystack.Contains(needle);
        }
    }
}
