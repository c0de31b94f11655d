/*
 * Holds the fixed settings of one REST endpoint and turns them into a configured web request on
 * demand. The service manager looks a description up by id and calls CreateWebReqeust. It then
 * uses getRequestVarWithId to map caller keys to headers or parameters, and reads the two Type
 * properties to parse the reply.
 */
using System;
using System.Collections.Generic;
using Lanmefen.Web;

namespace Slingshot.Rest
{

	public class RESTEndpointDescription
	{
		private string					_id;
		private string					_baseUrl;
		private string					_url;
		private bool 					_retry;
		/// <summary>
		/// The 15 here is always replaced by the constructor argument, which itself defaults to 15.
		/// </summary>
		private int 					_retryCount, _timeout = 15;
		private RequestMethods 			_method;
		private List<RESTEndpointRequestVariable> 
										_requestVars;	
		private Type					_responseParserType;
		private Type					_responseType;

		public RESTEndpointDescription (string id, string url, Type responseType, Type responseParserType, 
		                                List<RESTEndpointRequestVariable> requestVars = null,
		                                bool retry = false, int retryCount = 0, int timeout = 15,
		                                RequestMethods method = RequestMethods.Get)
		{

			this._id 		= id;
			// baseUrl and url start out equal, but each can later be changed on its own through
			// its setter.
			this._baseUrl 	= url;
			this._url 		= url;

			this._retry			= retry;
			this._retryCount	= retryCount;
			this._timeout 		= timeout;
			this._method		= method;

			this._requestVars 	= requestVars;
			this._responseParserType = responseParserType;
			this._responseType = responseType;
		}

		public IWebRequest CreateWebReqeust()
		{
			// _url is read when this runs, so a url changed through the setter affects every
			// request created afterwards.
			IWebRequest request 	= WebRequestManager.CreateRequest(_method, _url);
			// Retries apply only when retry is on: retry false with retryCount 3 gives 0 automatic
			// retries.
			request.MaximumAutomaticRetries = _retry ? _retryCount : 0;
			request.Timeout = _timeout;

			return request;
		}

		public List<RESTEndpointRequestVariable> requestVars
		{
			get { return _requestVars; }
		}

		public RESTEndpointRequestVariable getRequestVarWithId(string id)
		{
			if(_requestVars == null)
				return null;

			// A linear scan with an ordinal, case-sensitive comparison; the first match wins, and
			// a null list or no match gives null.
			for(int i=0; i < _requestVars.Count; i++)
			{
				if(string.Equals(id, _requestVars[i].id))
				{
					return _requestVars[i];
				}
			}

			return null;
		}

		public string id
		{
			get { return _id; }
		}

		public string baseUrl
		{
			get { return _baseUrl; }
			set { _baseUrl = value;}			
		}
	

		public string url
		{
			get { return _url; }
			set { _url = value;}
		}

		public Type responseParserType
		{
			get { return _responseParserType; }
		}

		public Type responseType
		{
			get { return _responseType; }
		}

		public bool shouldRetry
		{
			get { return _retry; }
		}
	};

}
