/*
 * Fetches all tournaments and loads them into the tournament model passed through the constructor.
 * RequestTournamentsCommand receives the model and player stats, and this class reads _model from
 * it on success.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

using Slingshot.Core;
using Slingshot.Rest;
using calvetra.cascade.tournaments.entity;

namespace Slingshot.Game
{
    public class RequestAllTournamentsCommand : RequestTournamentsCommand
    {
        public RequestAllTournamentsCommand(TournamentsModel tournamentModel, PlayerStatsModel player) : base(tournamentModel, player)
        {
        }

        protected override void populate()
        {
            base.populate ();
        }

        protected override void onSuccessHandler(IEvent results)
        {
			// During a forced restart the handler returns before the base handler runs.
			if(BootstrapComponent.forcedRestart){return;}

            base.onSuccessHandler (results);

            RequestData resultsData = results.data as RequestData;
            Tournaments tournamentsMessage = resultsData.parsedResponse as Tournaments;

            // A response that is not a Tournaments message leaves the model unchanged and
            // dispatches nothing.
            if (tournamentsMessage != null)
            {
                _model.readFromMessage (tournamentsMessage, true);

                dispatcher.Dispatch ("TournamentsContextEvent_UPDATE_RECEIVED");
                dispatcher.Dispatch ("SlotIconView_OnSlotStateChanged");
            }
        }
    }
}
