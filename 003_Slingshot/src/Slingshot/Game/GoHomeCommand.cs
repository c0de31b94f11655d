/*
 * Returns to the home screen. It marks the navigation context as in the lobby, hides any loading
 * overlay and calls goHome on the injected navigation context.
 */
using Slingshot.Display;

using strange.extensions.command.impl;
using strange.extensions.command.api;

namespace Slingshot.Game
{
    public class GoHomeCommand : EventCommand
    {
        private IScreenNavigationContext _userFlowContext;

        public GoHomeCommand(IScreenNavigationContext userFlowContext)
        {
            _userFlowContext = userFlowContext;
        }

        public override void Execute()
        {
            ScreenNavigationContext.currentContext = CurrentContext.IN_LOBBY;
            LoadingOverlay.hide();
            _userFlowContext.goHome();
        }
    }
}
