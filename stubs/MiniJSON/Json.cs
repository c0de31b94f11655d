// Stands in for MiniJSON (MiniJSON.Json): JSON text to and from Dictionary<string, object> / List<object> /
// string / long / double / bool / null; the parsing and writing are done by Newtonsoft.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>Parses JSON text; null for null or malformed text.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    reader.FloatParseHandling = FloatParseHandling.Double;
                    JToken token = JToken.ReadFrom(reader);
                    if (reader.Read()) return null;
                    return ToObject(token);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JProperty p in ((JObject)token).Properties()) dict[p.Name] = ToObject(p.Value);
                    return dict;
                case JTokenType.Array:
                    List<object> list = new List<object>();
                    foreach (JToken t in (JArray)token) list.Add(ToObject(t));
                    return list;
                case JTokenType.Integer:
                    object v = ((JValue)token).Value;
                    return v is long ? v : (object)Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case JTokenType.Float: return Convert.ToDouble(((JValue)token).Value, CultureInfo.InvariantCulture);
                case JTokenType.Null: return null;
                default: return ((JValue)token).Value;
            }
        }

        /// <summary>Writes dictionaries, lists, strings, numbers, bools and null as JSON; anything else as its ToString().</summary>
        public static string Serialize(object obj)
        {
            return ToToken(obj).ToString(Formatting.None);
        }

        static JToken ToToken(object obj)
        {
            if (obj == null) return JValue.CreateNull();
            if (obj is string || obj is bool) return new JValue(obj);
            if (obj is char) return new JValue(obj.ToString());
            if (obj is IDictionary)
            {
                JObject o = new JObject();
                foreach (DictionaryEntry e in (IDictionary)obj) o[e.Key.ToString()] = ToToken(e.Value);
                return o;
            }
            if (obj is IList)
            {
                JArray a = new JArray();
                foreach (object e in (IList)obj) a.Add(ToToken(e));
                return a;
            }
            if (obj is float || obj is double || obj is decimal) return new JValue(Convert.ToDouble(obj, CultureInfo.InvariantCulture));
            if (obj is IConvertible && obj.GetType().IsPrimitive) return new JValue(Convert.ToInt64(obj, CultureInfo.InvariantCulture));
            if (obj is Enum) return new JValue(Convert.ToInt64(obj, CultureInfo.InvariantCulture));
            return new JValue(obj.ToString());
        }
    }
}
