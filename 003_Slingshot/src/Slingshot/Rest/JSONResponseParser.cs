/*
 * Parses text input with MiniJSON; input that is not a string reaches Json.Deserialize as null.
 */
namespace Slingshot.Rest
{
	using MiniJSON;

	public class JSONResponseParser : BaseResponseParser
	{
		public JSONResponseParser ()
		{
		}

		override public void parse()
		{
			string dataString = this._inputData as string;
			this._parsedData = Json.Deserialize(dataString);
		}
	}
}
