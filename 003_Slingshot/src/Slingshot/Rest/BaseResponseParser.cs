/*
 * Base for response parsers: callers set inputData and responseTypeClass, call parse, then read
 * parsedData. The base asks for text loading and its parse does nothing, so parsedData stays null
 * unless a subclass fills it.
 */
namespace Slingshot.Rest
{
	using System;

	public class BaseResponseParser : IParser, IResponseDataParser
	{
		protected Object _inputData;
		protected Object _parsedData;
		protected Type _responseTypeClass;


        public BaseResponseParser()
		{
		}

		virtual public URLDataFormat loaderDataFormat
		{
			get
			{
				return URLDataFormat.TEXT;
			}
		}

		public Type responseTypeClass 
		{
			get 
            {
				return _responseTypeClass;
			}
			set 
            {
				_responseTypeClass = value;
			}
		}
		
		public object inputData 
        {
            get 
            {
				return this._inputData; 
			}
			set 
            {
				this._inputData = value; 
			}
		}
		
		public object parsedData 
        {
			get 
            {
				return this._parsedData;
			}
		}
		
		virtual public void parse()
		{
			// subclass with some sort of parsing
		}
	}
}
