/*
 * Converts between objects and the plain dictionaries and lists that MiniJSON handles, using
 * reflection over public members. ToJsonDictionary walks public fields and properties recursively.
 * It keeps primitives and strings, turns every other enumerable into a list and turns every other
 * object into a nested dictionary. SetObjectFieldsFromJsonDictionary goes the other way for public
 * fields only, creating nested objects and lists as needed and converting scalars with
 * Convert.ChangeType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace UafServer
{
public static class AutomationObjectParser
{
    static bool IsJsonPrimitive(object fieldVal)
    {
        return (fieldVal.GetType().IsPrimitive || fieldVal is string);
    }

    /// <summary>
    /// Strings are caught by the primitive test before the enumerable test; otherwise a string
    /// would become a list of characters. Dictionaries are enumerable, so each entry becomes
    /// {"Key": k, "Value": v} from KeyValuePair's public properties.
    /// </summary>
    static object SerializeValue(object fieldVal)
    {
        if (fieldVal == null)
        {
            return null;
        }

        if(IsJsonPrimitive(fieldVal))
        {
            return fieldVal;
        }

        if (fieldVal is System.Collections.IEnumerable)
        {
            List<object> list = new List<object>();
            foreach (object item in fieldVal as System.Collections.IEnumerable)
            {
                list.Add(SerializeValue(item));
            }
            return list;
        }

        return ToDictionary(fieldVal);
    }

    /// <summary>
    /// Each value is itself serialized, so nesting follows the object graph; e.g. an
    /// AutomationResponseContainer becomes {"ResponseMessage": {"ResquestType": ..., ...}}.
    /// </summary>
    static IDictionary<string, object> ToDictionary(object x)
    {
        var fields = x.GetType().GetFields().ToDictionary(f => f.Name, f => SerializeValue(f.GetValue(x)));

        var properties = x.GetType().GetProperties().ToDictionary(f => f.Name, f => SerializeValue(f.GetValue(x, null)));

        var union = fields.Concat(properties);

        return union.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
    }

    public static IDictionary<string, object> ToJsonDictionary(object x)
    {
        return ToDictionary(x);
    }

    /// <summary>
    /// listType must be generic with the element type as its first argument. A string element gets
    /// an empty string because string has no parameterless constructor, while every other element
    /// type needs one.
    /// </summary>
    static object CreateListObject(Type listType)
    {
        var objectType = listType.GetGenericArguments().First();
        if (objectType == typeof(string))
        {
            return string.Empty;
        }
        return Activator.CreateInstance(objectType);
    }

    /// <summary>
    /// Appends one element per JSON item. A dictionary fills a fresh element's fields, a nested
    /// list recurses with the element type as the new list type, and anything else is converted,
    /// e.g. a long 7 into List&lt;int&gt; adds 7. A jsonVal that is not a list adds nothing.
    /// </summary>
    static void ParseList(System.Collections.IList list, Type listType, object jsonVal)
    {
        System.Collections.IList jValueList = jsonVal as System.Collections.IList;
        if (jValueList != null)
        {
            // retrieve list of objects and create that type, then add it to the list
            foreach (var val in jValueList)
            {
                object item = CreateListObject(listType);

                if (val is IDictionary<string, object>)
                {
                    SetObjectFieldsFromJsonDictionary(item, val as IDictionary<string, object>);
                }
                else if (val is System.Collections.IList)
                {
                    System.Collections.IList subList = val as System.Collections.IList;
                    System.Collections.IList itemList = item as System.Collections.IList;
                    ParseList(itemList, listType.GetGenericArguments().First(), subList);
                }
                else
                {
                    item = Convert.ChangeType(val, listType.GetGenericArguments().First());
                }
                list.Add(item);
            }
        }
    }

    /// <summary>
    /// Only public fields are set, matched by exact name; fields without a matching key keep their
    /// current values.
    /// </summary>
    public static void SetObjectFieldsFromJsonDictionary(object obj, IDictionary<string, object> jsonDictionary)
    {
          var fields = obj.GetType().GetFields();

          foreach (var field in fields)
          {
             if (jsonDictionary.ContainsKey(field.Name))
             {
               object jsonVal = jsonDictionary[field.Name];

               if (jsonVal is IDictionary<string, object>)
               {
                  // An existing nested object is updated in place; only a null one is replaced by
                  // a new instance of the declared field type.
                  if (field.GetValue(obj) == null)
                  {
                     field.SetValue(obj, Activator.CreateInstance(field.FieldType));
                  }

                  SetObjectFieldsFromJsonDictionary(field.GetValue(obj), jsonVal as IDictionary<string, object>);
               }
               else if (jsonVal is System.Collections.IList)
               {
                  // A fresh list replaces any existing one, so list contents are never merged.
                  System.Collections.IList list = Activator.CreateInstance(field.FieldType) as System.Collections.IList;
                  ParseList(list, field.FieldType, jsonVal);
                  field.SetValue(obj, list);
               }
               else
               {
                  Type fieldType = field.FieldType;
                  // Conversion happens only when the runtime type differs, e.g. a double going
                  // into a float field; null and exact matches are assigned directly.
                  if (jsonVal != null && jsonVal.GetType() != fieldType)
                  {
                     field.SetValue(obj, Convert.ChangeType(jsonVal, fieldType));
                  }
                  else
                  {
                     field.SetValue(obj, jsonVal);
                  }
               }
            }
          }
    }
}
}
