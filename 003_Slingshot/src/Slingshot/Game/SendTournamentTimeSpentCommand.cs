/*
 * Builds and submits one tournament_time_spent analytics event from the data of a
 * TournamentsContextEvent. Each optional key (tournament, slot, timeSpent, timeStamp) that is
 * present adds its parameters, so a missing key only makes the event smaller. The same four field
 * names go along with every event, whatever data the event carries.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.tournaments.entity;
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Fires a tournament_time_spent analytics events when a player spends time while having tournaments enabled
    /// </summary>
    public class SendTournamentTimeSpentCommand : EventCommand
    {
        private AnalyticsService _analyticsService;

        public SendTournamentTimeSpentCommand(AnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        /// <summary>
        /// Executes the SendTournamentTimeSpentCommand
        /// </summary>
        public override void Execute()
        {
            List<String> fields = new List<string>{"level", "xp", "coins", "diamonds"};
            List<AnalyticsData> parameters = new List<AnalyticsData>();

            TournamentsContextEvent evt = this.evt as TournamentsContextEvent;
            Dictionary<string,object> eventData = evt.data as Dictionary<string,object>;

            if (eventData.ContainsKey("tournament"))
            {
               // The as cast gives null for any other type, and the tournament.id read that
               // follows then throws NullReferenceException.
               TournamentEntryModel tournament = eventData["tournament"] as TournamentEntryModel;
               parameters.Add(new AnalyticsData(tournament.id, "id"));
               parameters.Add(new AnalyticsData(tournament.name, "name"));
            }
            if (eventData.ContainsKey("slot"))
            {
               String slot = eventData["slot"] as String;
               parameters.Add(new AnalyticsData(slot, "machine"));
            }
            if (eventData.ContainsKey("timeSpent"))
            {
               // This unboxing cast needs a boxed long exactly; an int or a double stored under
               // the key throws InvalidCastException, and the same holds for timeStamp below.
               long timeSpent = (long)eventData["timeSpent"];
               parameters.Add(new AnalyticsData(timeSpent.ToString(), "elapsedTime"));
            }
            if (eventData.ContainsKey("timeStamp"))
            {
               long timeStamp = (long) eventData["timeStamp"];
               parameters.Add(new AnalyticsData(timeStamp.ToString(), "timestamp"));
            }

            // The event is submitted even if none of the keys were present, with an empty
            // parameter list.
            _analyticsService.submitEventWithAutoParameters("tournament_time_spent", fields, parameters);
        }
    }
}
