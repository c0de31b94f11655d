/*
 * Reply payload: the request type name, a status text, and optional hierarchy, screenshot, metric
 * and function-return values, serialized as public fields.
 */
using System.Collections.Generic;

namespace UafServer
{
public  class AutomationResponseMessage
{
   public string ResquestType;
   public string TextResponseMessage;
   public List<AutomationJsonGameObject> JsonGameObjectList;
   public string Screenshot;
   public long GameMetricValue;
   public object FunctionReturnValue;

   public AutomationResponseMessage(AutomationRequestType automationRequestType)
   {
      ResquestType = automationRequestType.ToString();
   }
}

}
