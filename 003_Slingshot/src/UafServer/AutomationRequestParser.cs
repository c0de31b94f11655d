/*
 * Builds a typed request object from JSON of the form {"requestName": {...}}. The first key picks
 * the request class by case-insensitive comparison with the AutomationRequestType names. Each
 * entry of that key's object value is copied into a public field or property of the same name,
 * with numbers, enums and type names converted to the member's type. An unknown name, or any
 * exception while copying, produces an AutomationRequestError with a message. Input that is not a
 * non-empty JSON object yields null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;

//Deserialize the request from Json

namespace UafServer
{
public class AutomationRequestParser
{
   public AutomationRequestParser() { }

   public AutomationRequest Parse(string request)
   {
      AutomationRequest parsedRequest = null;
      AutomationJsonWrapper jsonWrapper = new AutomationJsonWrapper();
      // Invalid JSON, arrays and scalars all fail this cast, so the method returns null.
      var jsonRequest = jsonWrapper.Deserialize(request) as Dictionary<string, object>;

      if (jsonRequest != null)
      {
          if(jsonRequest.Keys.Count != 0) // Json had data
          {
             // Only the first key is read and any further keys are ignored; e.g. {"TAP": {...}}
             // and {"tap": {...}} both give an AutomationTapRequest.
             var requestKey = jsonRequest.Keys.First();
             if (requestKey.ToLower() == AutomationRequestType.Tap.ToString().ToLower())
             {
                parsedRequest = new AutomationTapRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.GetGameHierarchy.ToString().ToLower())
             {
                parsedRequest = new AutomationGetGameHierarchyRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.Swipe.ToString().ToLower())
             {
                parsedRequest = new AutomationSwipeRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.KeepAlive.ToString().ToLower())
             {
                parsedRequest = new AutomationKeepAliveRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.Quit.ToString().ToLower())
             {
                parsedRequest = new AutomationQuitRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.Screenshot.ToString().ToLower())
             {
                parsedRequest = new AutomationScreenshotRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.GetCurrentAppUptime.ToString().ToLower())
             {
                parsedRequest = new AutomationGetCurrentAppUptimeRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.GetCurrentAvgMs.ToString().ToLower())
             {
                parsedRequest = new AutomationGetCurrentAvgMsRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.GetAccumNumFramesOverMaxMsThreshold.ToString().ToLower())
             {
                parsedRequest = new AutomationGetAccumNumFramesOverMaxMsThresholdRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.GetUsedMemorySizeInBytes.ToString().ToLower())
             {
                parsedRequest = new AutomationGetUsedMemorySizeInBytesRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.MemoryHeapDumpToFile.ToString().ToLower())
             {
                parsedRequest = new AutomationMemoryHeapDumpToFileRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.UnityProfileDumpToFile.ToString().ToLower())
             {
                parsedRequest = new AutomationUnityProfileDumpToFileRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.InvokeFunction.ToString().ToLower())
             {
                parsedRequest = new AutomationInvokeFunctionRequest();
             }
             else if (requestKey.ToLower() == AutomationRequestType.SetInputField.ToString().ToLower())
             {
                parsedRequest = new AutomationSetInputFieldRequest();
             }
             else
             {
                // Returns at once without reading any payload; the key appears lower-cased in the
                // message.
                return new AutomationRequestError { Type = AutomationRequestType.Error,
                        ErrorMessage = "Unknown Request Type " + requestKey.ToLower() };
             }

             try
             {
                   // A payload that is not a JSON object, such as null or a list, leaves every
                   // member at its default.
                   var requestDictionary = jsonRequest[requestKey] as Dictionary<string, object>;
                   if (requestDictionary != null)
                   {
                      foreach (var requestEntry in requestDictionary)
                      {
                         SetPropertyOrField(parsedRequest, parsedRequest.GetType(), requestEntry);
                      }
                   }
             }
             catch (Exception e)
             {
                 // The partly filled request is discarded. The message holds the raw JSON, the
                 // exception message and the exception's full text, each on its own line.
                 parsedRequest = new AutomationRequestError { Type = AutomationRequestType.Error,
                       ErrorMessage = "Error parsing data " + "\n" + request + "\n" + e.Message + "\n" + e.ToString() };
             }
          }
      }
      return parsedRequest;
   }

   /// <summary>
   /// Lookup is case-sensitive and covers only public members. A public field wins over a property
   /// of the same name, and keys matching neither are ignored.
   /// </summary>
   void SetPropertyOrField(object objectToDeserialize, Type objectType, KeyValuePair<string, object> propertyEntry)
   {
      FieldInfo field = objectType.GetField(propertyEntry.Key);
      if(field != null)
      {
         SetField(objectToDeserialize, propertyEntry, field);
      }
      else
      {
         var property = objectType.GetProperty(propertyEntry.Key);
         if(property != null)
         {
            SetProperty(objectToDeserialize, propertyEntry, property);
         }
      }
   }

   /// <summary>
   /// An object[][] property takes a JSON list of lists as a jagged array with two slots per inner
   /// array, filled in order. For example, [["a",1],["b",2]] becomes {{"a",1},{"b",2}}, and a
   /// one-item inner list leaves its second slot null. Every other property type goes through
   /// GetValue.
   /// </summary>
   void SetProperty(object objectToDeserialize, KeyValuePair<string, object> propertyEntry, PropertyInfo property)
   {
        if (property.PropertyType.FullName.Equals("System.Object[][]"))
        {
            var list = propertyEntry.Value as System.Collections.IEnumerable;
            var properties = new object[list.Cast<object>().Count()][];
            var pos = 0;
            foreach (var a in list)
            {
                properties[pos] = new object[2];
                var anotherlist = a as System.Collections.IEnumerable;
                var anotherpos = 0;
                foreach (var ab in anotherlist)
                {
                    properties[pos][anotherpos] = ab;
                    anotherpos = anotherpos + 1;
                }
                pos = pos + 1;
            }
            var value = properties;
            property.SetValue(objectToDeserialize, value, null);
        }
        else
        {
            var value = GetValue(property.PropertyType, propertyEntry.Value);
            property.SetValue(objectToDeserialize, value, null);
        }
   }

   /// <summary>
   /// True for every type except primitives, string, Type and enums, so structs such as decimal
   /// also give true.
   /// </summary>
   bool IsReferenceType(Type type)
    {
      return !type.IsPrimitive 
             && type != typeof(string)
             && type != typeof(Type)
             && !type.IsEnum;
    }

   /// <summary>
   /// Fields use the same conversion as properties that are not object[][].
   /// </summary>
   void SetField(object objectToDeserialize, KeyValuePair<string, object> propertyEntry, FieldInfo field)
   {
      var value = GetValue(field.FieldType, propertyEntry.Value); 
      field.SetValue(objectToDeserialize, value);
   }

   /// <summary>
   /// Converts a deserialized JSON value for the listed target types and passes anything else
   /// through unchanged, leaving SetValue to decide whether it fits. For example, 2.5 into an int
   /// becomes 2 through Convert.ToInt32's round-half-to-even, and 3 into a float becomes 3f. A
   /// numeric value for an enum also falls through unconverted.
   /// </summary>
   static object GetValue(Type type, object value)
   {
      if (typeof(Type) == type)
      {
        return GetValueAsType(value);
      }
      else if (type.IsEnum && (value is string))
      {
         // Enum.Parse is case-sensitive and throws on an unknown name, which Parse reports as an
         // error request.
         return Enum.Parse(type, (string)value);
      }
      else if ((typeof(float) == type))
      {
         return Convert.ToSingle(value);
      }
      else if ((typeof(int) == type))
      {
         return Convert.ToInt32(value);
      }
      else
      {
         return value;
      }
   }
   /// <summary>
   /// Requires a string value; null or empty gives null, and a name Type.GetType cannot resolve
   /// throws an exception that Parse reports. Names outside the calling assembly and the core
   /// library must be assembly-qualified to resolve.
   /// </summary>
   static object GetValueAsType(object value)
   {
      string typeAsString = (string)value;
      if (string.IsNullOrEmpty(typeAsString))
      {
         return null;
      }
      value = System.Type.GetType(typeAsString);
      if (value == null)
      {
         throw new Exception("Type not found " + typeAsString);
      }
      return value;
   }
}

}
