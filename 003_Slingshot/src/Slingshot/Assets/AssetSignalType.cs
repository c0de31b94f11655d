/*
 * Three string constants, each equal to its own name, covering download success, failure and
 * progress.
 */
namespace Slingshot.Assets
{
    public class AssetSignalType
    {
        public const string DOWNLOAD_SUCCEEDED = "DOWNLOAD_SUCCEEDED";
        public const string DOWNLOAD_FAILED = "DOWNLOAD_FAILED";
        public const string DOWNLOAD_PROGRESS = "DOWNLOAD_PROGRESS";
    }
}
