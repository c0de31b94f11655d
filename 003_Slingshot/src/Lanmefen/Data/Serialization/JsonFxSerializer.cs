/*
 * Turns objects into JSON text and back with Json.NET. Output is indented and writes enums by
 * name, and the media type reported is JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Lanmefen.ClientLib.Dependencies.Interfaces;

namespace Lanmefen.Data.Serialization
{
	public class JsonFxSerializer : ISerializer
	{
		public JsonFxSerializer( )
		{
		}

		public T Deserialize<T>( string serialized )
		{
		    return JsonConvert.DeserializeObject<T>(serialized);
		}

		public string Serialize<T>( T data )
		{
	        return JsonConvert.SerializeObject(data, Formatting.Indented, new StringEnumConverter());
		}

        public string ContentType()
        {
            return "application/json";
        }
	}
}
