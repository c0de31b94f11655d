/*
 * Asks GameMetricsManager's singleton to write a Unity profile dump using the request's prefix. It
 * answers "Pass", or "Fail" with no detail if any exception is thrown, so a response is always
 * returned.
 */
namespace UafServer
{
    using System;

    public class AutomationUnityProfileDumpToFileRequestHandler
    {
        public AutomationUnityProfileDumpToFileRequestHandler()
        {
        }

        public AutomationResponseContainer HandleRequest(AutomationUnityProfileDumpToFileRequest request)
        {
            var responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.UnityProfileDumpToFile));

            try
            {
                GameMetricsManager.Instance.UnityProfileDumpToFile(request.FilenamePrefix);
                responseContainer.ResponseMessage.TextResponseMessage = "Pass";
            }
            catch (Exception)
            {
                responseContainer.ResponseMessage.TextResponseMessage = "Fail";
            }

            return responseContainer;
        }
    }
}
