/*
 * Creates the screen navigation context, then registers it and the navigation commands with the
 * injection and command binders.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
    public class InitScreenNavigationContextCommand : strange.extensions.command.impl.EventCommand
    {
        private MainViewManager _screenViewManager;

        public InitScreenNavigationContextCommand(MainViewManager screenViewManager)
        {
            _screenViewManager = screenViewManager;
        }

        public override void Execute()
        {
            ScreenNavigationContext screenNavigationContext = new ScreenNavigationContext(_screenViewManager);
            screenNavigationContext.dispatcher = dispatcher;

            // On a forced restart the command returns here, so the new context is built but never
            // bound.
            if( BootstrapComponent.forcedRestart ){ return; }

            // Bound as a single instance that GoHomeCommand, LeaveScreenCommand and SetHomeCommand
            // take in their constructors.
            injectionBinder.Bind<IScreenNavigationContext>().ToValue(screenNavigationContext);
            commandBinder.Bind(ScreenNavigationEvents.GO_HOME).To<GoHomeCommand>();
            commandBinder.Bind(ScreenNavigationEvents.LEAVE_SCREEN).To<LeaveScreenCommand>();
            commandBinder.Bind(ScreenNavigationEvents.SET_HOME).To<SetHomeCommand>();
        }
    }

}
