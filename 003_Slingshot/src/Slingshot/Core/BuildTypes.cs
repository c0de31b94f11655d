/*
 * Integer platform codes compared with the build type in BuildGlobalProperties.
 */
namespace Slingshot.Core {

    public class BuildTypes
    {
        public const int IOS = 0;
        public const int ANDROID = 1;

        public BuildTypes() {}
    }
}
