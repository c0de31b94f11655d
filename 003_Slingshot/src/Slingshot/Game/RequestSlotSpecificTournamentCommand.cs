/*
 * Requests the tournaments for a slot, reusing RequestTournamentsCommand's request setup. It then
 * reads a parsed Tournaments reply into the shared model, passing false as the second argument,
 * and announces the update.
 */
using calvetra.cascade.tournaments.entity;
using UnityEngine;
using calvetra.cascade.proto;
using Slingshot.Rest;
using Lanmefen.Web;
using ProtoBuf;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class RequestSlotSpecificTournamentCommand : RequestTournamentsCommand
	{
		public RequestSlotSpecificTournamentCommand(TournamentsModel tournamentModel, PlayerStatsModel player) : base(tournamentModel, player)
		{
		}

		protected override void populate()
		{
			base.populate();
		}

		protected override void onSuccessHandler(IEvent results)
		{
			base.onSuccessHandler(results);
			
			RequestData rd = results.data as RequestData;
			Tournaments tournaments = rd.parsedResponse as Tournaments;
			
			// When the reply is not Tournaments, nothing is read and no update event goes out,
			// although the base success handler has already run.
			if (tournaments != null)
			{
				_model.readFromMessage(tournaments, false);
				dispatcher.Dispatch("TournamentsContextEvent_UPDATE_RECEIVED");
			}
		}
	}
}
