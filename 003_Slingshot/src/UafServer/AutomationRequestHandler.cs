/*
 * Turns a parsed request into a JSON reply string by dispatching on GetRequestType to the handler
 * for that kind, which returns an AutomationResponseContainer. AutomationObjectParser flattens the
 * container into nested dictionaries and lists, and MiniJSON serializes the result. The reply
 * therefore has a top-level ResponseMessage key holding every public field of the message. A
 * request that yields no container produces an empty string.
 */
namespace UafServer
{
public class AutomationRequestHandler
{
   public AutomationRequestHandler()
   {
   }

   public string HandleRequest(AutomationRequest request)
   {
      AutomationResponseContainer responseContainer = null;
      if (request != null)
      {
         // The switch goes only by the Type value; each cast requires the request object to be the
         // matching class, and a mismatch throws InvalidCastException out of this method.
         switch (request.GetRequestType())
         {
            case AutomationRequestType.Tap:
               responseContainer = new AutomationTapRequestHandler().HandleRequest((AutomationTapRequest)request);
               break;
            case AutomationRequestType.GetGameHierarchy:
               responseContainer = new AutomationGetGameHierarchyRequestHandler().HandleRequest((AutomationGetGameHierarchyRequest)request);
               break;
            case AutomationRequestType.Swipe:
               responseContainer = new AutomationSwipeRequestHandler().HandleRequest((AutomationSwipeRequest)request, "Pass");
               break;
            // KeepAlive and Quit leave the container null, as do values not listed here, so their
            // reply is an empty string; Quit calls Application.Quit before returning.
            case AutomationRequestType.KeepAlive:
               break;
            case AutomationRequestType.Quit:
               new AutomationQuitRequestHandler().HandleRequest();
               break;
            case AutomationRequestType.Screenshot:
               responseContainer = new AutomationScreenshotRequestHandler().HandleRequest((AutomationScreenshotRequest)request);
               break;
            case AutomationRequestType.GetCurrentAppUptime:
               responseContainer = new AutomationGetCurrentAppUptimeRequestHandler().HandleRequest((AutomationGetCurrentAppUptimeRequest)request);
               break;
            case AutomationRequestType.GetCurrentAvgMs:
               responseContainer = new AutomationGetCurrentAvgMsRequestHandler().HandleRequest((AutomationGetCurrentAvgMsRequest)request);
               break;
            case AutomationRequestType.GetAccumNumFramesOverMaxMsThreshold:
               responseContainer = new AutomationGetAccumNumFramesOverMaxMsThresholdRequestHandler().HandleRequest((AutomationGetAccumNumFramesOverMaxMsThresholdRequest)request);
               break;
            case AutomationRequestType.GetUsedMemorySizeInBytes:
               responseContainer = new AutomationGetUsedMemorySizeInBytesRequestHandler().HandleRequest((AutomationGetUsedMemorySizeInBytesRequest)request);
               break;
            case AutomationRequestType.MemoryHeapDumpToFile:
               responseContainer = new AutomationMemoryHeapDumpToFileRequestHandler().HandleRequest((AutomationMemoryHeapDumpToFileRequest)request);
               break;
            case AutomationRequestType.UnityProfileDumpToFile:
               responseContainer = new AutomationUnityProfileDumpToFileRequestHandler().HandleRequest((AutomationUnityProfileDumpToFileRequest)request);
               break;
            case AutomationRequestType.InvokeFunction:
               responseContainer = new AutomationInvokeFunctionRequestHandler().HandleRequest((AutomationInvokeFunctionRequest)request);
               break;
            case AutomationRequestType.SetInputField:
               responseContainer = new AutomationSetInputFieldRequestHandler().HandleRequest((AutomationSetInputFieldRequest)request);
               break;
            // None gets a fixed explanatory text instead of a handler result.
            case AutomationRequestType.None:
               responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.None));
               responseContainer.ResponseMessage.TextResponseMessage = "Unsupported Request Type or Invalid Json";
               break;
            // For Error, ResquestType is replaced by the request's CLR type name, such as
            // "UafServer.AutomationRequestError", and the text is the parser's ErrorMessage; the
            // cast requires an AutomationRequestError.
            case AutomationRequestType.Error:
               responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.Error));
               responseContainer.ResponseMessage.ResquestType = request.GetType().ToString();
               responseContainer.ResponseMessage.TextResponseMessage = ((AutomationRequestError)request).ErrorMessage;
               break;
         }
      }
      else
      {
         // A null request, which the parser returns for empty or non-object JSON, still gets an
         // Error reply rather than an empty string.
         responseContainer = new AutomationResponseContainer(new AutomationResponseMessage(AutomationRequestType.Error));
         responseContainer.ResponseMessage.ResquestType = AutomationRequestType.Error.ToString();
         responseContainer.ResponseMessage.TextResponseMessage = "AutomationRequest was null";
      }
      return SerializeResponseMessageToJson(responseContainer);
   }
   /// <summary>
   /// A null container gives an empty string; otherwise unset message fields still appear in the
   /// JSON as null or 0.
   /// </summary>
   static string SerializeResponseMessageToJson(AutomationResponseContainer responseMessage)
   {
      string message = string.Empty;
      if (responseMessage != null)
      {
         var jsonResponseDictionary = AutomationObjectParser.ToJsonDictionary(responseMessage);
         var jsonWrapper = new AutomationJsonWrapper();
         message = jsonWrapper.Serialize(jsonResponseDictionary);
      }
      return message;
   }
}
}
