/*
 * Sends one REST call per endpoint key and routes the reply by HTTP status to overridable hooks.
 * Execute fills the request data and session variables in populate. It skips the call if another
 * command already holds the same key in the static registry, waits for a network connection if
 * needed, and then calls the endpoint with onSuccess and onFailure as callbacks. Each callback
 * resets retry state, runs the caller's callback and then processResponse, which picks a
 * processHttp method by status code. Network errors and 500 replies go through retry, which
 * re-runs Execute on a timer with a doubling delay.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Lanmefen.Web;
using Lanmefen.Logging;
using Slingshot.Core;
using Slingshot.Rest;
using Slingshot.Display;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class RestServiceCommand : EventCommand
	{
		/// <summary>
		/// Shared by every instance, this holds the command currently working on each endpoint key.
		/// An entry is removed when a reply other than 500 or -1 arrives, or when retry gives up,
		/// so a later command for that key can run.
		/// </summary>
		public static Dictionary<string,RestServiceCommand> _currentCommands = new Dictionary<string, RestServiceCommand>();
		
		[Inject] public AuthService authService														{ get; set;}
		[Inject] public ErrorHandlingService errorHandlingService									{ get; set;}
		[Inject] public BuildConfigModel buildConfig												{ get; set;}
		[Inject] public RESTServiceManager _restService												{ get; set;}
		[Inject] public NetworkCheckManager _networkCheckManager                                    { get; set;}
		[Inject] public LoadingWatchdog _loadingWatchDog                                            { get; set;}

		private const string DATA_ACCEPT_KEY = "Accept";
		private const string DATA_ACCEPT_VALUE_PROTOBUF = "application/x-protobuf";
		/// <summary>
		/// retry doubles the delay before using it, so the waits run 5000, 10000, 20000, 40000 and
		/// then stay at 40000.
		/// </summary>
		private const int RETRY_COOLDOWN_BASE = 2500;
		private const int MAX_RETRY_COOLDOWN = 40000;
		private int _retryCooldown = RETRY_COOLDOWN_BASE;
		
		protected string _endpointDescriptionKey;
		protected Dictionary<string, object> _requestData;
		protected EventCallback _onSuccess;
		protected EventCallback _onFailure;
		protected RequestVariableDataSource<string, object> _dataSources;

		protected StatusCodes _httpResponseCode;
		
		private TimerPlus _retryTimer;
		private int _retryCount;

		private RESTEndpointDescription _restpointDescription;
		private bool _isWaitingOnNetwork = false;
        /// <summary>
        /// populate copies this dictionary's entries into the request data sources;
        /// populateCommonRequestVars writes the session token here first.
        /// </summary>
        public RestSession<string, object> session = new RestSession<string, object>();

		public override void Execute()
		{
			// populate runs on every call, retries included, so the platform, version and session
			// token are written again on each attempt.
			populate();
			// Only a first attempt is checked against the registry. A retry or a call back from
			// the network wait already owns the entry, so checking it again would drop the
			// command's own request.
			if(_retryCount == 0 && !_isWaitingOnNetwork)
			{
				if(!_currentCommands.ContainsKey(_endpointDescriptionKey))
				{
					_currentCommands.Add(_endpointDescriptionKey, this);
				}
				else
				{
					// A second command for a key already in flight returns without sending
					// anything or calling any callback.
					return;
				}
			}
			
			if(!NetworkCheckManager.isConnected)
			{
				_isWaitingOnNetwork = true;
				// Execute is registered to run again once the network returns, and user input
				// stays disabled until that run finds a connection.
				_networkCheckManager.onNetworkAvailableCall(Execute);
				UIButton.disableInput = true;
				return;
			}
			else
			{
				UIButton.disableInput = false;
				_isWaitingOnNetwork = false;
			}

			_loadingWatchDog.appendLog("Calling Endpoint: " + _endpointDescriptionKey);
			_restService.callEndpoint(_endpointDescriptionKey, _requestData, onSuccess, onFailure, _dataSources);

		}

		private void retry(IEvent result)
		{
			// The endpoint description is fetched once and reused for later retries of this
			// command.
			if(_restpointDescription == null)
			{
				_restpointDescription = _restService.getEndPointDescription(_endpointDescriptionKey);
			}

			if(_restpointDescription != null && _restpointDescription.shouldRetry)
			{
				_retryCount++;
				_retryCooldown = Mathf.Min(_retryCooldown * 2, MAX_RETRY_COOLDOWN);
				// Every fourth retry (4, 8, 12, ...) shows the server error and passes Execute to
				// the error display. The other retries re-run Execute directly when the timer
				// fires.
				if(_retryCount % 4 == 0)
				{
					_retryTimer = new TimerPlus(_retryCooldown, 1, showError, result);
				}
				else
				{
					_retryTimer = new TimerPlus(_retryCooldown, 1, Execute);
				}
			}
			else if(_currentCommands.ContainsKey(_endpointDescriptionKey) && _currentCommands[_endpointDescriptionKey] == this)
			{
				_currentCommands.Remove(_endpointDescriptionKey);
			}
		}

		private void checkAndResetRetryData(IEvent result)
		{
			_retryTimer = null;
			RequestData data = result.data as RequestData;
			IWebResponse response = data.response;
			// Status -1 and 500 keep the registry entry and the retry count, so the retry sequence
			// continues; any other status ends it.
			if(response.StatusCodeValue != (int)StatusCodes.InternalServerError && response.StatusCodeValue != -1)
			{
				if(_currentCommands.ContainsKey(_endpointDescriptionKey))
				{
					_currentCommands.Remove(_endpointDescriptionKey);
				}
				// The count and delay restart only when a reply ends the retry sequence.
				_retryCount = 0;
				_retryCooldown = RETRY_COOLDOWN_BASE;
			}
		}

		private void showError(object result)
		{
			errorHandlingService.displayServerError(result as IEvent, Execute);
		}

		protected virtual void populate()
		{	
			// If evt is not a RestServiceCommandEvent, the fields keep their earlier values.
			RestServiceCommandEvent commandEvent = evt as RestServiceCommandEvent;
			if(commandEvent != null)
			{	
				_endpointDescriptionKey = commandEvent.type as string;
				_requestData = commandEvent.data as Dictionary<string, object>;
				_onSuccess = commandEvent.successCallback;
				_onFailure = commandEvent.failCallback;
				_dataSources = commandEvent.dataSources;
			}
				
			if(_requestData == null)
			{
				_requestData = new Dictionary<string, object>();

			}
			// These entries overwrite any caller values under the same keys.
			_requestData["device_platform"] = getDevicePlatform();
			_requestData["version"] = getClientVersionPlatform ();

			populateCommonRequestVars();
			
			if(_dataSources == null)
			{
				_dataSources = new RequestVariableDataSource<string, object>();
			}
			foreach(KeyValuePair<string, object> pair in session)
			{
				_dataSources.Add(pair.Key,pair.Value);
			}
		}

		protected string getClientVersionPlatform()
		{
			return buildConfig.clientVersion;
		}

		public static string getDevicePlatform()
		{
			string system = "";
			
			// Kindle is tested before Android, so a build with both flags set reports
			// ANDROID_AMAZON.
			if(BuildGlobalProperties.isKindle)
				system = "ANDROID_AMAZON";
			else if(BuildGlobalProperties.isAndroid)
				system = "ANDROID_GOOGLE";
			else if(BuildGlobalProperties.isIOS)
				system = "IOS";
			else
				system = "UNKNOWN";
			
			return system;
		}
		
		protected void populateRequestDataWithProtobufAcceptHeader() {
			if(_requestData == null) {
				_requestData = new Dictionary<string, object>();
			}
			
			if (_requestData.ContainsKey (DATA_ACCEPT_KEY)) {
				_requestData[DATA_ACCEPT_KEY] = DATA_ACCEPT_VALUE_PROTOBUF;
			} else {
				_requestData.Add (DATA_ACCEPT_KEY, DATA_ACCEPT_VALUE_PROTOBUF);
			}
		}
		
		public StatusCodes httpResponseCode(IEvent result)
		{
			RequestData data = result.data as RequestData;
			IWebResponse response = data.response;
			
			return response.StatusCode;
		}
		
		public string httpResponseString(IEvent result)
		{
			RequestData data = result.data as RequestData;
			IWebResponse response = data.response;
			
			return response.StatusString;
		}
		

		private void populateCommonRequestVars()            //this is used to generate the specific uri's
		{
            session["sessionToken"] = authService.sessionToken;
		}

		protected virtual void processResponse(IEvent result)
		{
			RequestData data = result.data as RequestData;
			IWebResponse response = data.response;
			
			_httpResponseCode = response.StatusCode;

			_loadingWatchDog.appendLog("Process Response Endpoint: " + _endpointDescriptionKey + ", Response: " + response.StatusCodeValue);
			
        	// Routing uses only the status code, not which callback delivered the reply. Continue,
        	// Exception and any unlisted code go to processNetworkError and may retry, while the
        	// base handlers for 409 and 401 do not retry.
        	switch((StatusCodes)response.StatusCodeValue)
        	{
        		case(StatusCodes.OK):
					processHttpOk(result);
					break;
				case(StatusCodes.Accepted):
					processHttpAccepted(result);
					break;
				case(StatusCodes.Unauthorized):
					processHttpUnauthorized(result);
					break;
				case(StatusCodes.Conflict):
					processHttpConflict(result);
					break;
				case(StatusCodes.InternalServerError):
					processHttpInternalServerError(result);
					break;
                case(StatusCodes.Exception):
				case(StatusCodes.Continue):
					processNetworkError(result);
					break;
        		default:
					processNetworkError(result);
        			break;
        	}
		}
		
		
		//processHttpOk and processHttpAccepted call this.  Success Handler triggers after a successful rest call has been made.
		protected virtual void onSuccessHandler(IEvent results) {}
		//the error response handlers call this. Failure Handler triggers after a failed rest call has been made.
		protected virtual void onFailureHandler(IEvent error) {}
		
		protected virtual void onSuccess(IEvent results)
		{
			// Retry state is reset before the caller's callback and before processResponse, which
			// may start a new retry.
			checkAndResetRetryData(results);
			if(_onSuccess != null)
			{	_onSuccess(results); 	}
			processResponse(results);
		}
		
		protected virtual void onFailure(IEvent error)
		{
			checkAndResetRetryData(error);
			if(_onFailure != null)
			{	_onFailure(error);	}
			processResponse(error);
		}

		protected virtual void processNetworkError(IEvent result)
		{
			onFailureHandler(result);
			retry(result);
		}

		protected virtual void processHttpInternalServerError(IEvent result)
		{
			onFailureHandler(result);
			retry(result);
		}


		protected virtual void processHttpConflict(IEvent result)
		{
			onFailureHandler(result);
		}
		
		protected virtual void processHttpUnauthorized(IEvent error)
		{
			onFailureHandler(error);
			// A 401 asks for a session refresh and passes the failed event along.
			dispatcher.Dispatch("SessionRefresh", new DataEvent("SessionRefresh", false, error));
		}
		
		public void onHttpShowError(IEvent error)
		{
			errorHandlingService.displayServerError(error, Execute);
		}

		protected virtual void processHttpOk(IEvent result)
		{
			onSuccessHandler(result);
		}
		
		protected virtual void processHttpAccepted(IEvent result)
		{
			onSuccessHandler(result);
		}
		
		protected void logError(IEvent error)
		{
		}

		protected int getHttpResponseCode()
		{
			// This holds the last status seen by processResponse; before any response it is 0, the
			// enum's default.
			return (int)_httpResponseCode;
		}
	}
}
