/*
 * Turns a SignedJsonObject into text with the signature on the first line and the content after
 * it. Reading hands the text to SignedJsonExtensions.ExtractSignedJson.
 */
using System.Text;

using Lanmefen.ClientLib.Dependencies.Interfaces;
using Lanmefen.SignedJson;

namespace Lanmefen.Data.Serialization
{
    public class SignedJsonSerializer : ISerializer
    {
        public SignedJsonSerializer( )
        {
        }

        public T Deserialize<T>( string serialized )
        {
            SignedJsonObject signedJsonObject = SignedJsonExtensions.ExtractSignedJson(serialized);
            // Casting through object lets the generic return compile, but it fails at run time
            // unless T can hold a SignedJsonObject.
            return (T)(object)(signedJsonObject);
        }

        public string Serialize<T>( T data )
        {
            StringBuilder builder = new StringBuilder();
            // data must be a SignedJsonObject or this cast throws InvalidCastException.
            SignedJsonObject signedJsonObject = (SignedJsonObject)(object)(data);
            builder.AppendLine(signedJsonObject.Signature);
            builder.Append(signedJsonObject.Content);
            return builder.ToString();
        }

        public string ContentType()
        {
            return "application/octet-stream";
        }
    }
}
