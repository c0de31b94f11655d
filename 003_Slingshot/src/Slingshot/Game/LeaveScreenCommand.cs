/*
 * Handles leaving a screen by reading the origin and direction from the event data and passing
 * them to the navigation context.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class LeaveScreenCommand : strange.extensions.command.impl.EventCommand
    {
        private IScreenNavigationContext _navigationContext;

        public LeaveScreenCommand(IScreenNavigationContext navigationContext)
        {
            _navigationContext = navigationContext;
        }

        public override void Execute()
        {
            Dictionary<string,object> dataMap = evt.data as Dictionary<string,object>;
            // A missing key throws from the indexer. A value that is not a string becomes null,
            // and then the context change and the leave are both skipped.
            string originScreen = dataMap[ScreenNavigationKeys.ORIGIN] as string;
            string direction    = dataMap[ScreenNavigationKeys.DIRECTION] as string;

            if( originScreen != null && direction != null )
            {
                ScreenNavigationContext.currentContext = CurrentContext.IN_LOBBY;
                _navigationContext.onLeaveScreen(originScreen, direction);
            }
        }
    }
}
