/*
 * REST command that fetches the safe configuration as protobuf. On success it casts the parsed
 * response to an MSafe message, loads it into the injected model and dispatches
 * SETUP_MSAFE_SERVICE. If the model or the parsed response is missing, it logs an error and hands
 * off to internal-server-error handling without dispatching.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Rest;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class RequestMSafeConfigCommand : RestServiceCommand
	{
		public const string GET_MSAFE_CONFIG = "GetMSafeConfig";

		public RequestMSafeConfigCommand() {}

		[Inject]
		public MSafeModel msafeModel {get; set;}

		protected override void populate()
		{
			base.populate();
			// Asks for a protobuf response, so that parsedResponse can be cast to an MSafe
			// message.
			populateRequestDataWithProtobufAcceptHeader();
		}

		protected override void onSuccessHandler (IEvent results_)
		{
			base.onSuccessHandler (results_);
			RequestData requestData = results_.data as RequestData;
			calvetra.cascade.msafe.MSafe parsedMSafeConfigResponse = requestData.parsedResponse as calvetra.cascade.msafe.MSafe;

			if (msafeModel == null || parsedMSafeConfigResponse == null)
			{
				Logger.LogError(LogGroups.Network, "Unable to fetch MSafeConfig.");
				// The return after this keeps readFromMessage and the setup event from running on
				// a missing response.
				processHttpInternalServerError(results_);
				return;
			}

			msafeModel.readFromMessage(parsedMSafeConfigResponse);

			dispatcher.Dispatch(MSafeEvents.SETUP_MSAFE_SERVICE);
		}


		protected override void onFailureHandler (IEvent results_)
		{
		
		}
	}
}
