/*
 * Defines the event type strings that tournament code exchanges on the context dispatcher. Static
 * factories pack their arguments into a string-keyed dictionary that becomes the event data.
 * Listeners read values back by the same keys and exact boxed types, so factory keys and consumer
 * lookups must stay in step. Every instance passes a fixed false as the base constructor's second
 * argument. clone produces a new event that carries the same type and the same data object.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using calvetra.cascade.tournaments.entity;

namespace Slingshot.Game
{
	public class TournamentsContextEvent : DataEvent
	{
		/*********************************
		 * Communicate with View/Mediator
		 ********************************/
		public const string UPDATE_RECEIVED = "TournamentsContextEvent_UPDATE_RECEIVED";
		/// <summary>
		/// Listeners match on these string values rather than the constant names, so renaming a
		/// constant is harmless but changing its string breaks matching.
		/// </summary>
		public const string CREATE_TOURNAMENTS_DIALOG = "TournamentsContextEvent_CreateTournamentsDialog";
		public const string SHOW_TOURNAMENTS_DIALOG = "TournamentsContextEvent_OpenTournamentsDialog";
		public const string SHOW_TOURNAMENT_ENDED_DIALOG = "TournamentsContextEvent_ShowTournamentEndedDialog";

		public const string PROCESS_TOURNAMENTS_HISTORY = "TournamentsContextEvent_ProcessTournamentsHistory";
		public const string CLAIM_TOURNAMENT_AWARD = "TournamentsContextEvent_ClaimTournamentAward";
		public const string CLEAR_TOURNAMENT_HISTORY = "TournamentsContextEvent_ClearTournamentHistory";
		public const string CHECK_UNCLAIMED_WINS = "TournamentsContextEvent_CheckUnclaimedWins";
		public const string COLLAPSE_MORE_PANE = "TournamentsContextEvent_COLLAPSE_MORE_WINDOW";

		/*********************************
		* Communicate with SERVER via Command
		********************************/
		public const string SEND_TOURNAMENT_TIME_SPENT = "TournamentsContextEvent_SEND_TOURNAMENT_TIME_SPENT";
		public const string LEAVE_ACTIVE_TOURNAMENT = "TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT";

		public const string HANDLE_SLOT_SPIN_DONE = "TournamentsContextEvent_HANDLE_SLOT_SPIN_DONE";
		public const string HANDLE_GAMBLE_DONE = "TournamentsContextEvent_HANDLE_GAMBLE_DONE";
		public const string SHOULD_SUPPRESS_UPDATES = "TournamentsContextEvent_SHOULD_SUPPRESS_UPDATES";

		public const string CHECK_CANCEL_AUTOSPIN = "TournamentsContextEvent_CHECK_CANCEL_AUTOSPIN";

		public const string UPDATE_HISTORY = "TournamentsContextEvent_UPDATE_RECEIVED_HISTORY";

		public const string TOURNAMENT_POPUP_TOUCH_ENABLE = "TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_ENABLE";
		public const string TOURNAMENT_POPUP_TOUCH_DISABLE = "TournamentsContextEvent_TOURNAMENT_POPUP_TOUCH_DISABLE";

		/// <summary>
		/// The false argument is fixed, so callers cannot vary it through this type.
		/// </summary>
		public TournamentsContextEvent(string type, object data = null) : base(type, false, data)
		{
		}

		/// <summary>
		/// The event type is PROCESS_TOURNAMENTS_HISTORY, not UPDATE_HISTORY. The list is stored by
		/// reference under "tournamentHistory".
		/// </summary>
		public static TournamentsContextEvent updateTournamentHistory(List<FinishedTournament> tournamentHistory)
		{
			Dictionary<string, object> properties = new Dictionary<string, object>()
			{
				{ "tournamentHistory", tournamentHistory }
			};
			return new TournamentsContextEvent(PROCESS_TOURNAMENTS_HISTORY, properties);
		}

		/// <summary>
		/// coinsWon is boxed as double and betAmount as uint. A consumer must unbox each to exactly
		/// that type, because unboxing to another numeric type throws InvalidCastException.
		/// </summary>
		public static TournamentsContextEvent handleSlotSpinDone(string slotId, double coinsWon, uint betAmount)
		{
			Dictionary<string, object> properties = new Dictionary<string, object>()
			{
				{ "slotId", slotId},
				{ "coinsWon", coinsWon},
				{ "betAmount", betAmount}
			};
			return new TournamentsContextEvent(HANDLE_SLOT_SPIN_DONE, properties);
		}

		public static TournamentsContextEvent handleGambleDone(string slotId, double balanceChange)
		{
			// balanceChange is stored as a string from double.ToString(), which follows the
			// current culture. For example, 12.5 may become "12,5", so consumers must parse it
			// with the matching culture.
			Dictionary<string, object> properties = new Dictionary<string, object>()
			{
				{ "slotId", slotId},
				{ "balanceChange", balanceChange.ToString()}
			};
			return new TournamentsContextEvent(HANDLE_GAMBLE_DONE, properties);
		}

		public static TournamentsContextEvent shouldSuppressUpdates(bool shouldSuppress)
		{
			Dictionary<string, object> properties = new Dictionary<string, object>()
			{
				{ "shouldSuppress", shouldSuppress},
			};
			// shouldSuppress is boxed as bool under "shouldSuppress".
			return new TournamentsContextEvent(SHOULD_SUPPRESS_UPDATES, properties);
		}

		public override DataEvent clone()
		{
			// The new event shares the original data reference, so a dictionary changed through
			// either event is seen by both.
			return new TournamentsContextEvent(type as string, data);
		}
	}
}
