/*
 * Requests the player's stats and passes only their finished tournaments on to the tournaments
 * context for history processing. Nothing else in the reply is read.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using calvetra.cascade.tournaments.entity;
using ProtoBuf;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
	public class RequestPlayerTournamentsHistoryCommand : RestServiceCommand
	{
		public RequestPlayerTournamentsHistoryCommand ()
		{
		}
		
		protected override void populate () 
		{
			base.populate();
			
			populateRequestDataWithProtobufAcceptHeader();			
		}
		
		protected override void onSuccessHandler(IEvent results)
		{
			base.onSuccessHandler(results);
			
			RequestData     rd 			  = results.data as RequestData;
			PlayerStats playerStats   = rd.parsedResponse as PlayerStats;

			List<FinishedTournament> finishedTournaments = new List<FinishedTournament>();

			// A null or empty list still leads to the dispatch below, which then carries an empty
			// history list.
			if (playerStats.finishedTournaments != null && playerStats.finishedTournaments.Count > 0)
			{
				foreach (var finishedTournament in playerStats.finishedTournaments)
				{
					finishedTournaments.Add(finishedTournament);
				}
			}
			// The history event is sent on every parsed reply, so its consumer sees each request's
			// result, including empty ones.
			dispatcher.Dispatch("TournamentsContextEvent_ProcessTournamentsHistory",
			                    TournamentsContextEvent.updateTournamentHistory(finishedTournaments));
		}
	}
}
