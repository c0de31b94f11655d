/*
 * Base command for tournament requests. It adds the player's level to the request data and, on
 * success, tells the slot icons that their state changed.
 */
using System;
using calvetra.cascade.tournaments.entity;
using ProtoBuf;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Slingshot.Game
{
	public class RequestTournamentsCommand : RestServiceCommand
	{
		protected TournamentsModel _model;
		private PlayerStatsModel _player;
		
		public RequestTournamentsCommand(TournamentsModel tournamentModel, PlayerStatsModel player)
		{
			_model = tournamentModel;
			_player = player;
		}
		
		protected override void populate()
		{
			base.populate();

			// The level is sent as a string, so level 12 becomes "12". An existing entry is
			// overwritten rather than added a second time.
			if (_requestData.ContainsKey("playerLevel"))
			{
				_requestData["playerLevel"] = Convert.ToString(_player.xp.level);
			}
			else
			{
				_requestData.Add("playerLevel", Convert.ToString(_player.xp.level));
			}

			populateRequestDataWithProtobufAcceptHeader();
		}

		protected override void onSuccessHandler(IEvent results)
		{
			base.onSuccessHandler(results);
			dispatcher.Dispatch("SlotIconView_OnSlotStateChanged");
		}
	}
}
