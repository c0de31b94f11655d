/*
 * Requests the boosters configuration and loads it into the injected BoostersModel. GET_BOOSTERS
 * is also the key under which InitRestServiceCommand registers the boosters endpoint. populate
 * adds the protobuf accept header. On success, a parsed BoostersConfig is read into the model, and
 * a missing one is logged and passed to processHttpInternalServerError.
 */
using Lanmefen.Logging;
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;
using Slingshot.Rest;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Custom command to request Boosters Config.
	/// </summary>
    public class RequestBoostersConfigCommand : RestServiceCommand
	{
        public const string GET_BOOSTERS = "RequestBoostersConfigCommand";
        public const string COMPLETE = "RequestBoostersConfigCommand_COMPLETE";

        public RequestBoostersConfigCommand()
		{	
		}

		[Inject]
        public BoostersModel boostersModel { get; set; } 

		#region Override methods
		protected override void populate()
		{
            base.populate();
            populateRequestDataWithProtobufAcceptHeader ();
		}

		/// <summary>
		/// Handles the success of the command.
		/// </summary>
		/// <param name="result">Result event.</param>
		protected override void onSuccessHandler(IEvent result)
		{
			base.onSuccessHandler (result);

			RequestData resultsData = result.data as RequestData;
			BoostersConfig configResultsMessage = resultsData.parsedResponse as BoostersConfig;
			if (configResultsMessage == null)
			{
				Logger.LogError (LogGroups.Network, "Unable to fetch boosters config.");

				// lets attempt to retry
                processHttpInternalServerError(result);

                // Returning here keeps a null message from reaching boostersModel.readFromMessage.
                return;
			}

			boostersModel.readFromMessage (configResultsMessage);

            // In development builds the cheat tools receive the pack and booster lists only after
            // the model has read the same message.
            if( BuildGlobalProperties.isDevelopment )
            {
                CheatManager.Instance.updateBoosterPackIds (configResultsMessage.packs);
                CheatManager.Instance.updateBoosterIds (configResultsMessage.boosters);
            }
		}
        #endregion
    }
}
