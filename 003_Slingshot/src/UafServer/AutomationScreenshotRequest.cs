/*
 * Request carrying its Type and the captured image bytes that the handler encodes as Base64 text.
 */
namespace UafServer
{

public class AutomationScreenshotRequest : AutomationRequest
{
     public AutomationScreenshotRequest(){}

   public AutomationRequestType Type
   {
      get;
      set;
   }

   public byte[] Screenshot
   {
      get;
      set;
   }

   public AutomationRequestType GetRequestType()
   {
      return Type;
   }
}
}
