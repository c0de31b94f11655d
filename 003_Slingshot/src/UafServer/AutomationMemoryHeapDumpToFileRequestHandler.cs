/*
 * Calls GameMetricsManager.Instance.MemoryHeapDumpToFile and reports the outcome in a response
 * typed MemoryHeapDumpToFile. The text is "Pass" when the call returns and "Fail" when it throws
 * any exception, whose details are discarded.
 */
using System;
namespace UafServer
{
    public class AutomationMemoryHeapDumpToFileRequestHandler
    {
        public AutomationMemoryHeapDumpToFileRequestHandler()
        {
        }
        public AutomationResponseContainer HandleRequest(AutomationMemoryHeapDumpToFileRequest request)
        {
            AutomationResponseContainer responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.MemoryHeapDumpToFile));
            try
            {
                GameMetricsManager.Instance.MemoryHeapDumpToFile();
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
