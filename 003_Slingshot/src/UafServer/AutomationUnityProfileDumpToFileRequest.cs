/*
 * Carries the prefix for a profiler dump file name and a Type that GetRequestType returns
 * unchanged.
 */
namespace UafServer
{
    public class AutomationUnityProfileDumpToFileRequest : AutomationRequest
    {
        public string FilenamePrefix
        {
            get;
            set;
        }

        public AutomationRequestType Type
        {
            get;
            set;
        }

        public AutomationRequestType GetRequestType ()
        {
            return Type;
        }
    }
}
