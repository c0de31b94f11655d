/*
 * Request with no payload beyond its Type; the dispatcher routes it to the heap-dump handler.
 */
namespace UafServer
{

public class AutomationMemoryHeapDumpToFileRequest : AutomationRequest
{
     public AutomationMemoryHeapDumpToFileRequest(){}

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
