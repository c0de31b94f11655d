/*
 * Sends calls to named REST endpoints and routes their replies back to caller callbacks.
 * callEndpoint builds a request from the endpoint description and fills it from the caller's
 * dictionary. It starts the request asynchronously and records a RequestData in the shared service
 * model under the request object. responseHandler later finds that record through the response's
 * originating request, parses successful bodies, invokes the success or failure callback with a
 * DataEvent and removes the record.
 */
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Web;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Rest
{
	public class RESTServiceManager
	{
		private const string PAYLOAD_TYPE_PROTO 	= "application/x-protobuf";
		private const string PAYLOAD_TYPE_JSON 		= "application/json";
		private const string PAYLOAD_TYPE_FORM_URL_ENCODED = "application/x-www-form-urlencoded";

		private RESTServiceModel _serviceModel;

		public RESTServiceManager (RESTServiceModel model)
		{
			_serviceModel = model;
		}

		public RESTServiceModel serviceModel
		{
			get { return _serviceModel; }
			set {_serviceModel = value;}
		}

		public bool callEndpoint(string endpointId, Dictionary<string, object> requestVariables , EventCallback success, EventCallback fail, RequestVariableDataSource<string, object> dataSources = null)
		{
			RESTEndpointDescription restDescription = null;
			// An unknown id leaves restDescription null, which is logged and returned as false
			// without any request being made.
			_serviceModel.restEndpointMap.TryGetValue(endpointId, out restDescription);

			if(restDescription == null)
			{
				Lanmefen.Logging.Logger.LogError(LogGroups.REST, "Url for endpoint Id " +endpointId +" does not exist.");
				return false;
			}

			IWebRequest webRequest = restDescription.CreateWebReqeust();

			// Reserved keys set Accept, the body with its content type, or a path appended to the
			// URI; all other keys are looked up as request variables. If several payload keys are
			// present, the one enumerated last sets the body.
			foreach(KeyValuePair<string, object> entry in requestVariables)
			{
				if(entry.Key == "Accept")
				{
					webRequest.Accept = entry.Value as string;
				}
				else if(entry.Key == "Payload_Proto")
				{
					webRequest.ContentType = PAYLOAD_TYPE_PROTO;
					webRequest.BodyBytes = entry.Value as byte[];

				}
				else if(entry.Key == "Payload_Json")
				{
					webRequest.ContentType = PAYLOAD_TYPE_JSON;
					webRequest.Body = entry.Value as string;
				}
				else if(entry.Key == "Payload_Form")
				{
					webRequest.ContentType = PAYLOAD_TYPE_FORM_URL_ENCODED;
					webRequest.Body = entry.Value as string;
				}
				else if(entry.Key == "resource")
				{
					(webRequest as BaseWebRequest).appendOriginalUri(entry.Value as string);
				}
				else
				{
					// This key sets a form body like Payload_Form, but unlike the reserved keys it
					// still goes on to the request variable lookup below.
					if(entry.Key == "Payload_Form_URLEncoded")
					{
						webRequest.ContentType = PAYLOAD_TYPE_FORM_URL_ENCODED;
						webRequest.Body = entry.Value as string;
					}

					RESTEndpointRequestVariable restVar = restDescription.getRequestVarWithId(entry.Key);

					// Keys that match no declared variable are ignored. A matching variable
					// becomes a header or a parameter named by mapsTo, and a non-string value
					// becomes null through the as cast.
					if(restVar != null)
					{
						if(restVar.httpHeaderVar)
						{
							webRequest.AddHeader(restVar.mapsTo, entry.Value as string);
						}
						else
						{
							webRequest.AddParameter(restVar.mapsTo, entry.Value as string);
						}
					}

				}
			}

			if(dataSources != null)
			{
				// Only the sessionToken entry is used, as a session header.
				foreach(KeyValuePair<string,object> ds in dataSources)
				{
					if(ds.Key == "sessionToken")
					{
						webRequest.AddHeader("x-velvet-session", ds.Value as string);
					}
				}
			}

			WebRequestManager.PerformRequestAsync(webRequest, responseHandler);

			RequestData requestData = new RequestData(webRequest, success, fail, restDescription.responseType, restDescription.responseParserType);

			_serviceModel.AddRequest(webRequest, requestData);
			return true;
		}


		public void responseHandler(IWebResponse response)
		{

			IWebRequest request = response.OriginatingRequest;
			RequestData reqData = null;
			_serviceModel.requestInProgress.TryGetValue(request, out reqData);

			// A response with no stored record produces no callback.
			if(reqData == null)
				return;

			reqData.response = response;

			if(response.Succeeded)
			{	
				// When the server date header is present, it updates the shared server clock
				// before parsing.
				if(reqData.response.HasHeader( "x-velvet-date" ))
				{
					string timestamp = reqData.response.GetHeader( "x-velvet-date" );
					ServerTime.Instance.setTime(timestamp);
				}

				// Parsing happens only when a success callback exists.
				if(reqData.successCallback != null)
				{
					BaseResponseParser parser =  Activator.CreateInstance(reqData.responseParserType) as BaseResponseParser;
					parser.responseTypeClass = reqData.responseType;
					if (response.IsContentBinary)
					{
						// Protobuf parsers, and binary replies of unknown (negative) length, read
						// the raw stream when the response is the HTTP implementation; otherwise
						// the whole byte body is used.
						if ((reqData.responseParserType == typeof(ProtobufResponseParser) || response.ContentLength < 0) && response is Lanmefen.Web.HttpWeb.Response)
						{
							parser.inputData = (response as Lanmefen.Web.HttpWeb.Response).getResponseStream();
						}
						else
						{
							parser.inputData = response.BodyBytes;
						}
					}
					else
					{
						parser.inputData = response.Body;
					}
					parser.parse();

					reqData.parsedResponse = parser.parsedData; 

					DataEvent evt = new DataEvent("REST_RESPONSE");
					evt.data = reqData;

					reqData.successCallback(evt);	
				}
			}
			else
			{				
				// A non-success response gets the failure callback only if it is marked failed,
				// has an exception status or holds an exception.
				if (response.Failed || response.StatusCode == StatusCodes.Exception || response.Exception != null)
				{
					if(reqData.failureCallback != null)
					{
						var dataEvt = new DataEvent("REST_RESPONSE");
						dataEvt.data = reqData;
						reqData.failureCallback(dataEvt);	
					}
				}
			}

			// The record is removed on every path that found one, so a repeated call for the same
			// request returns early above.
			_serviceModel.requestInProgress.Remove(request);		

		}

		public RESTEndpointDescription getEndPointDescription(string endpointId)
		{
			RESTEndpointDescription restDescription = null;
			_serviceModel.restEndpointMap.TryGetValue(endpointId, out restDescription);

			return restDescription;
		}
	
	}
}
