/*
 * Request produced by the parser on failure, carrying ErrorMessage and a Type that selects the
 * error reply.
 */
namespace UafServer
{
public class AutomationRequestError :AutomationRequest
{
   public AutomationRequestError() { }

   public string ErrorMessage
   {
      get;
      set;
   }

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
