/*
 * Request with no payload beyond its Type, which GetRequestType returns unchanged.
 */
namespace UafServer
{

public class AutomationKeepAliveRequest : AutomationRequest
{
     public AutomationKeepAliveRequest(){}

   public AutomationRequestType Type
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
