/*
 * Requests the lobby config with a protobuf accept header. On success, it stores the parsed
 * lobbyv2.Config in the injected LobbyConfigModel and then dispatches
 * RestServiceGotCommandEvent_GotLobby.
 */
using Lanmefen.Logging;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace Slingshot.Rest
{
    /// <summary>
    /// Handles the management of lobby configs returned from the server.
    /// </summary>
    public class GetLobbyConfigCommand : RestServiceCommand
    {
        public GetLobbyConfigCommand()
        {
        }

        [Inject]
        public LobbyConfigModel configModel { get; set; }

        protected override void populate()
        {
            base.populate();
            if (_requestData == null)
                _requestData = new Dictionary<string, object>();

            populateRequestDataWithProtobufAcceptHeader();
        }

        protected override void onSuccess(IEvent results)
        {
            base.onSuccess(results);

            RequestData responseData = results.data as RequestData;
            // A parsed response of any other type leaves lobbyConfig null, and the event is still
            // dispatched.
            configModel.lobbyConfig = responseData.parsedResponse as calvetra.cascade.proto.lobbyv2.Config;

            dispatcher.Dispatch("RestServiceGotCommandEvent_GotLobby");
        }

    }
}
