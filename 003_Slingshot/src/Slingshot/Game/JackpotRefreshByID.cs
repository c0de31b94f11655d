/*
 * REST command that requests a single jackpot's data with a protobuf accept header and, on
 * success, updates JackpotsModel from the parsed response. The model update and the
 * SPECIFIC_JACKPOT_UPDATE_RECEIVED event happen only while the model's shouldFetchJackpotInfo flag
 * is set and the response parses as a Jackpots message.
 */
using System.Collections.Generic;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class JackpotRefreshByID : RestServiceCommand
    {
        public JackpotRefreshByID()
        {
            
        }
        
        [Inject]
        public JackpotsModel _jackpotsModel {get; set;}

        protected override void populate () 
        {
            base.populate();
            
            // Creates the dictionary when the base populate left it null, so the accept header has
            // a place to go.
            if(_requestData == null)
            {
                _requestData = new Dictionary<string, object>();
            }

            populateRequestDataWithProtobufAcceptHeader();
        }
        
        public override void Execute ()
        {
            base.Execute ();
        }

        protected override void onSuccess (IEvent results)
        {
            // The base handler runs first, whatever the flag says.
            base.onSuccess(results);

            if (_jackpotsModel.shouldFetchJackpotInfo)
            {
                RequestData requestData = results.data as RequestData;
                calvetra.cascade.jackpot.Jackpots jackpots = requestData.parsedResponse as calvetra.cascade.jackpot.Jackpots;

                if(jackpots != null)
                {
                    _jackpotsModel.readFromMessageForSpecificJackpot(jackpots);
                    // The event carries the model's specificJackpotDetails under "jackpotDetails",
                    // the same key ShowJackpotEndedDialogCommand reads from its event data.
                    dispatcher.Dispatch("JackpotsContextEvent_SPECIFIC_JACKPOT_UPDATE_RECEIVED", new DataEvent(
                    "JackpotsContextEvent_SPECIFIC_JACKPOT_UPDATE_RECEIVED",
                    false,
                    new Dictionary<string, object> {{ "jackpotDetails", _jackpotsModel.specificJackpotDetails}}));
                }
            }
        }
    }
}
