/*
 * Fetches all jackpots over REST and loads them into the injected JackpotsModel. populate makes
 * sure the request data dictionary exists and adds the protobuf accept header. On success, a
 * parsed Jackpots message is read into the model and then two update events are dispatched.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;
using Slingshot.Rest;
using calvetra.cascade.jackpot;

namespace Slingshot.Game
{
    public class RequestAllJackpotsCommand : RestServiceCommand
    {
        public RequestAllJackpotsCommand()
        {
        }

        [Inject] public JackpotsModel _jackpotsModel { get; set; }

        protected override void populate()
        {
            base.populate ();

            // A dictionary is created only when none exists after base.populate, so any data the
            // base class already stored is kept.
            if (_requestData == null)
            {
                _requestData = new System.Collections.Generic.Dictionary<string, object>();
            }

            populateRequestDataWithProtobufAcceptHeader ();
        }

        public override void Execute()
        {
            base.Execute ();
        }

        protected override void onSuccess(IEvent results)
        {
			// During a forced restart the method returns before base.onSuccess, so no model update
			// or event happens.
			if(BootstrapComponent.forcedRestart){return;}

            base.onSuccess(results);

            RequestData resultsData = results.data as RequestData;
            Jackpots jackpotsMessage = resultsData.parsedResponse as Jackpots;

            if (jackpotsMessage != null)
            {
                _jackpotsModel.readFromMessage (jackpotsMessage);
                dispatcher.Dispatch ("JackpotsContextEvent_UPDATE_RECEIVED");
                dispatcher.Dispatch ("SlotIconView_OnSlotStateChanged");
            }
        }
    }
}
