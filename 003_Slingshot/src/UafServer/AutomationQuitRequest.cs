/*
 * Request with no payload beyond its Type; the dispatcher answers it by quitting the application.
 */
namespace UafServer
{
public class AutomationQuitRequest : AutomationRequest
{
     public AutomationQuitRequest(){}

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
