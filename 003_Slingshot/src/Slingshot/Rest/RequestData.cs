/*
 * Bundles one web request with its success and failure callbacks and the response and parser types
 * to use. response and parsedResponse are not set by the constructor and stay null until the code
 * handling the request assigns them.
 */
namespace Slingshot.Rest
{
	using System;
	using Slingshot.Core;
	using Lanmefen.Web;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class RequestData
	{
		/// <summary>
		/// Argument order puts the response type before the parser type, the reverse of the
		/// property order below.
		/// </summary>
		public RequestData (IWebRequest request, EventCallback successCallback_, EventCallback failureCallback_, Type responseType_, Type responseParserType_)
		{
			this.webRequest = request;
			this.successCallback = successCallback_;
			this.failureCallback = failureCallback_;
			this.responseParserType = responseParserType_;
            this.responseType = responseType_;
		}

		public IWebRequest webRequest { get; set; }
		public EventCallback successCallback  { get; set; }
		public EventCallback failureCallback  { get; set; }
        public Type responseParserType { get; set; }
        public Type responseType { get; set; }
		public IWebResponse response  { get; set; }

        public object parsedResponse { get; set; }
	}
}
