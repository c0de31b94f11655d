/*
 * Sets the home screen from a "home" entry in the event's string map.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class SetHomeCommand : strange.extensions.command.impl.EventCommand
    {
        private IScreenNavigationContext _userFlowContext;
        private string _newHome;

        public SetHomeCommand(IScreenNavigationContext userFlowContext)
        {
            _userFlowContext = userFlowContext;
        }

        public override void Execute()
        {
            Dictionary<string, string> dataMap = evt.data as Dictionary<string, string>;
            
            // Without a "home" key, _newHome keeps its current value, which is null unless it was
            // set earlier on this instance, and that value is still passed to setHome.
            if (dataMap.ContainsKey("home"))
            {
                _newHome = dataMap["home"];
            }

            _userFlowContext.setHome(_newHome);
        }
    }
}
