/*
 * Holds one response message, which becomes the top-level ResponseMessage key when serialized.
 */
namespace UafServer
{
public class AutomationResponseContainer
{
   public AutomationResponseMessage ResponseMessage;

   public AutomationResponseContainer(AutomationResponseMessage responseMessage)
   {
      ResponseMessage = responseMessage;
   }
}
}
