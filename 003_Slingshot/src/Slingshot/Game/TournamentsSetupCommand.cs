/*
 * Sets up tournament support. Execute rebinds TournamentsModel as a new singleton, maps each
 * tournament event name to the command that handles it, and then copies any refresh thresholds
 * from the boot config into PlayerTournamentModel. These steps run in that order, and none of them
 * runs during a forced restart.
 */
using calvetra.cascade.proto;
using Slingshot.Core;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class TournamentsSetupCommand : EventCommand
    {
        private CascadeConfigModel _cascadeConfigModel;

        public TournamentsSetupCommand(CascadeConfigModel cascadeConfigModel)
        {
            _cascadeConfigModel = cascadeConfigModel;
        }

        /// <summary>
        /// Executes the TournamentsSetupCommand
        /// </summary>
        public override void Execute()
        {
            // During a forced restart, none of the rebinding, command mapping or config copying
            // takes place.
            if (BootstrapComponent.forcedRestart)
            {
                return;
            }

            // Unbind followed by Bind replaces any earlier TournamentsModel binding, so later
            // injections get a newly created singleton.
            injectionBinder.Unbind<TournamentsModel>();
            injectionBinder.Bind<TournamentsModel>().ToSingleton();
	    
            setup();
        }

        private void setup()
        {
            // Once() drops this mapping after it first fires, so only the first
            // CreateTournamentsDialog event runs ShowTournamentsDialogCommand; later openings go
            // through OpenTournamentsDialog, which stays bound.
            commandBinder.Bind("TournamentsContextEvent_CreateTournamentsDialog").
                            To<ShowTournamentsDialogCommand>().
                            Once();

            commandBinder.Bind("TournamentsContextEvent_OpenTournamentsDialog").
                            To<ShowTournamentsDialogCommand>();

            commandBinder.Bind("TournamentsContextEvent_ShowTournamentEndedDialog").
                            To<ShowTournamentEndedDialogCommand>();

            commandBinder.Bind("TournamentsContextEvent_ProcessTournamentsHistory").
                To<ProcessTournamentHistoryCommand>();

            commandBinder.Bind("TournamentsContextEvent_CheckUnclaimedWins").
                To<CheckUnclaimedTournamentWinsCommand>();

            commandBinder.Bind("TournamentsContextEvent_ClaimTournamentAward").
                To<ClaimTournamentWinCommand>();

            commandBinder.Bind("TournamentsContextEvent_ClearTournamentHistory").
                To<ClearTournamentHistoryCommand>();

            commandBinder.Bind("TournamentsContextEvent_SEND_TOURNAMENT_TIME_SPENT").
                To<SendTournamentTimeSpentCommand>();

            commandBinder.Bind("TournamentsContextEvent_LEAVE_ACTIVE_TOURNAMENT").
                To<LeaveActiveTournamentCommand>();

            // Spin and gamble results reach PlayerTournamentModel only through these two mappings,
            // which hand the event data on to handleSpin and handleGamble.
            commandBinder.Bind("TournamentsContextEvent_HANDLE_SLOT_SPIN_DONE").
                To<TournamentPostSlotSpinCommand>();

            commandBinder.Bind("TournamentsContextEvent_HANDLE_GAMBLE_DONE").
                To<TournamentPostGambleGameCommand>();

            commandBinder.Bind("TournamentsContextEvent_CHECK_CANCEL_AUTOSPIN").
                To<CheckCancelAutoSpinForTournamentWinsCommand>();

            commandBinder.Bind("TournamentsContextEvent_SHOULD_SUPPRESS_UPDATES").
                To<SetTournamentUpdateSuppressionCommand>();

            // REST service event names are mapped here as well, so these tournament requests run
            // as commands in this context.
            commandBinder.Bind("RestServiceCommandEvent_Tournaments_user").
                To<RequestSlotSpecificTournamentCommand>();

            commandBinder.Bind("RestServiceCommandEvent_Tournaments_all").
                To<RequestAllTournamentsCommand>();

            commandBinder.Bind("RestServiceCommandEvent_Tournaments_History_via_playerStats").
                To<RequestPlayerTournamentsHistoryCommand>();

            configure();
        }

        private void configure()
        {
            PlayerTournamentModel playerTournamentModel = injectionBinder.GetInstance<PlayerTournamentModel>();
            BootStrapConfig bootStrapConfig =_cascadeConfigModel.bootstrapConfig;

            // Each setting is copied only when its Specified flag is set, so an absent value keeps
            // the default already in PlayerTournamentModel; if there is no tournamentsBootConfig
            // at all, every default stays.
            if (bootStrapConfig.tournamentsBootConfig != null)
            {
                TournamentsBootConfig tournamentConfig = bootStrapConfig.tournamentsBootConfig;

                if(tournamentConfig.spinCountRefreshThresholdSpecified)
                {
                    // The config names differ from the model names: spinCountRefreshThreshold
                    // feeds spinsBetweenUpdateRequests, and the three interval settings below feed
                    // the minimum full, slot-only and history auto-refresh times.
                    playerTournamentModel.spinsBetweenUpdateRequests = tournamentConfig.spinCountRefreshThreshold;
                }

                if(tournamentConfig.autoFullRefreshMinIntervalSpecified)
                {
                    playerTournamentModel.minimumFullAutoRefreshTime = tournamentConfig.autoFullRefreshMinInterval;
                }

                if(tournamentConfig.autoSlotOnlyRefreshMinIntervalSpecified)
                {
                    playerTournamentModel.minimumSlotAutoRefreshTime = tournamentConfig.autoSlotOnlyRefreshMinInterval;
                }

                if(tournamentConfig.autoHistoryRefreshMinIntervalSpecified)
                {
                    playerTournamentModel.minimumHistoryAutoRefreshTime = tournamentConfig.autoHistoryRefreshMinInterval;
                }
            }
        }
    }
}
