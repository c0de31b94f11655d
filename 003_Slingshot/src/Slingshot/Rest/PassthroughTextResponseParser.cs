/*
 * Keeps the inherited text loading and returns the input unchanged as the parsed result.
 */
namespace Slingshot.Rest
{
	public class PassthroughTextResponseParser : BaseResponseParser
	{
		public PassthroughTextResponseParser()
		{
		}
		
		override public void parse()
		{
		    this._parsedData = this._inputData;
		}
	}
}
