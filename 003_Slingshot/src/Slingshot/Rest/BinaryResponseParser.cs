/*
 * Asks the loader for binary data and hands the received input through unchanged as the parsed
 * result.
 */
namespace Slingshot.Rest
{
	public class BinaryResponseParser : BaseResponseParser
	{
		public BinaryResponseParser()
		{
		}
		
		override public void parse()
		{
		    this._parsedData = this._inputData;
		}
		
		override public URLDataFormat loaderDataFormat
		{
			get
			{
				return URLDataFormat.BINARY;
			}
		}
	}
}
