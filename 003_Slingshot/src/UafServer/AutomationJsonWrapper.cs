/*
 * Thin layer over MiniJSON's Json class whose virtual methods let subclasses replace
 * serialization.
 */
using MiniJSON;

namespace UafServer
{
public class AutomationJsonWrapper
{
   public AutomationJsonWrapper() { }

   public virtual string Serialize(object obj)
   {
      return Json.Serialize(obj);
   }

   public virtual object Deserialize(string json)
   {
      return Json.Deserialize(json);
   }
}
}
