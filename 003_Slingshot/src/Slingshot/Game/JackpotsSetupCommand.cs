/*
 * Wires up jackpot handling. It tells JackpotManager to add its listeners and binds the jackpot
 * REST, popup and dialog event names to their commands. On a forced restart it does nothing at
 * all.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game
{
    public class JackpotsSetupCommand : EventCommand
    {
        public JackpotsSetupCommand()
        {
        }

        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }

        [Inject]
        public JackpotManager _jackpotManager { get; set; }
        
        public override void Execute()
        {
            // A forced restart returns before setup, so on that run neither the listeners nor the
            // command bindings are added.
            if (BootstrapComponent.forcedRestart)
            {
                return;
            }
            
            setup();
        }

        private void setup()
        {
            _jackpotManager.addEventListeners();
            commandBinder.Bind("RestServiceCommandEvent_Jackpots_all").To<RequestAllJackpotsCommand>();
            commandBinder.Bind("RestServiceCommandEvent_Jackpot_by_ID").To<JackpotRefreshByID>();
            commandBinder.Bind("showJackpotIntroPopupView").To<ShowJackpotIntroPopupCommand>();
            commandBinder.Bind( "JackpotsContextEvent_SHOW_JACKPOT_ENDED_DIALOG" ).To< ShowJackpotEndedDialogCommand >();
            commandBinder.Bind("RestServiceCommandEvent_Finish_Jackpot_Make_Me_Winner").To< FinishJackpotMakeMeWinnerCommand >();
        }
    }
}
