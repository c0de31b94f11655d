/*
 * Sends a save ChangeList to the game server and reports the outcome as SaveResponseEvents.
 * populate serializes the ChangeList from the triggering event into a byte payload.
 * processResponse branches on the numeric status: 401 reports a pending reauthentication and 503
 * reports a failed save. 500, 409 and network errors go through handleFailure to onFailureHandler,
 * which reports a failed save before the base failure handling; a 409 also shows the session
 * conflict warning. Successful replies are checked again before the success event is sent.
 */
using System.IO;
using calvetra.velvet.save.change;
using ProtoBuf;
using Lanmefen.Logging;
using Lanmefen.Web;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using LogLevel = Lanmefen.Logging.LogLevel;
using LogGroup = Lanmefen.Logging.LogGroups;
using Logger = Lanmefen.Logging.Logger;
using Slingshot.Session;
using Slingshot.Save;

namespace Slingshot.Game
{
	public class RequestSaveChangelistCommand : GameServerCommand
	{
		public const string SAVE_CHANGELIST = "SaveChangelist";

		[Inject] public SessionConflictHandler _sessionConflictHandler { get; set; }
		
		private IEvent _failure;
		
		public RequestSaveChangelistCommand()
		{
		}

		protected override void populate()
		{
			base.populate();
			populateRequestDataWithProtobufAcceptHeader();

			// The payload is built only when absent, so running populate again for the same
			// request reuses the bytes already serialized.
			if (!_requestData.ContainsKey("Payload_Proto")) {
				RestServiceCommandEvent restServiceCommandEvent = evt as RestServiceCommandEvent;

				ChangeList changeList = restServiceCommandEvent.data as ChangeList;
				
				// We can't use the standard, Unityified ProtoBuf.ProtoBufSerializer as it's not compatible
				// with the prebuilt, heavily stripped versions of MSlots' UnityProtos generated proto code
				
				byte[] serialized_data_blob;
				MSlotsProtoSerializer serializer = new MSlotsProtoSerializer();
				using(MemoryStream memory_stream = new MemoryStream())
				{
					serializer.Serialize(memory_stream, changeList);
					serialized_data_blob = memory_stream.ToArray();
				}
				
				_requestData["Payload_Proto"] = serialized_data_blob;
			}
		}

		/// <summary>
		/// Wraps the stored HTTP response code into a SaveResponseEvent of the given type.
		/// </summary>
		private void dispatchSaveResponseEvent(string eventType)
		{
			dispatcher.Dispatch(eventType, new SaveResponseEvent(eventType, getHttpResponseCode()));
		}
		
		protected override void onFailureHandler(IEvent error)
		{
			dispatchSaveResponseEvent("SaveResponseEvent_SAVE_RESPONSE_SAVE_FAILED");
			base.onFailureHandler(error);
		}

		protected override void processResponse(IEvent result)
		{
			RequestData rd = result.data as RequestData;
			IWebResponse wr = rd.response;
			_httpResponseCode = wr.StatusCode;   // the status the SaveResponseEvents carry (409: a conflict drops the batch)

			// Example: a 409 goes to processHttpConflict, which reports SAVE_FAILED through
			// onFailureHandler and then shows the conflict warning. An unlisted code such as 404
			// falls through to the network error path and is also reported as SAVE_FAILED.
			switch (wr.StatusCodeValue)
			{
				case 200://OK
				processHttpOk(result);
				break;
				case 202://Accepted
				processHttpAccepted(result);
				break;
				case 401://Unauthorized
				processHttpUnauthorized(result);
				break;
				case 409://Conflict
				processHttpConflict(result);
				break;
				case 500://Internal error
				processHttpInternalServerError(result);
				break;
				case 503: //Service unavailable
				processHttpServiceUnavailable();
				break;
				case -1: //there was some error communicating with the server
				case 0: //device is offline
				default:
				processNetworkError(result);
				break;
			}
		}

		protected override void onSuccessHandler(IEvent results)
		{
			if (results != null) {
				// Only 200 and 202 pass. Any other status arriving here is reported as a failed
				// save through processNetworkError.
				if (isValidResponse(results)) 
				{
					base.onSuccessHandler(results);
					dispatcher.Dispatch("SaveResponseEvent_SAVE_RESPONSE_SAVE_SUCCESSFUL", new SaveResponseEvent("SaveResponseEvent_SAVE_RESPONSE_SAVE_SUCCESSFUL", results));
				} else {
					processNetworkError(results);
				}
			}
		}

		private static bool isValidResponse(IEvent results)
		{
			RequestData rd	   = results.data as RequestData;
			IWebResponse webResponse = rd.response;
			return webResponse.StatusCode == StatusCodes.OK || webResponse.StatusCode == StatusCodes.Accepted;
		}

		protected override void processHttpUnauthorized(IEvent error)
		{
			base.processHttpUnauthorized(error);
			dispatchSaveResponseEvent("SaveResponseEvent_SAVE_PENDING_REAUTH");	
		}
		
		protected override void processNetworkError(IEvent result)
		{
			_failure = result;
			handleFailure();
		}
		
		protected override void processHttpInternalServerError(IEvent result)
		{
			_failure = result;
			handleFailure();
		}
		
		/// <summary>
		/// Unlike the other failures, a 503 dispatches the failed event directly and skips
		/// onFailureHandler and its base handling.
		/// </summary>
		private void processHttpServiceUnavailable()
		{
			dispatchSaveResponseEvent("SaveResponseEvent_SAVE_RESPONSE_SAVE_FAILED");
		}
		
		/// <summary>
		/// _failure is cleared once it has been handled, so the command does not hold on to the
		/// event.
		/// </summary>
		private void handleFailure()
		{
			onFailureHandler(_failure);
			_failure = null;
		}
		
		private void retrySave()
		{
		}
		
		protected void redispatchSourceEvent()
		{
		}
		
		protected void queueGameServerCommand()
		{
		}
		
		protected void onReauthenticationFailed()
		{
		}

		protected override void processHttpConflict(IEvent result) 
		{
			_failure = result;
			handleFailure();
			_sessionConflictHandler.showSessionConflictWarning();
		}
	}
}
