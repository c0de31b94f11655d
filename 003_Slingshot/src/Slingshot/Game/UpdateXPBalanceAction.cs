/*
 * A win-cycler step that reports the XP won: it reads the XP total, or the grand total when the
 * "grandTotal" property is set, sets its duration to 1000 when there are points and 0 otherwise,
 * and triggers UPDATE_XP_BALANCE on the view with the points.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class UpdateXPBalanceAction : WinCyclerActionBase
    {
        public const string UPDATE_XP_BALANCE = "UpdateXPBalanceAction_UpdateXPBalance";

        private const string GRAND_TOTAL = "grandTotal";

        public UpdateXPBalanceAction(uint duration = 0, uint priority = 100) : base(duration, priority)
        {
        }

        public override void start()
        {
            base.start();

            // The grand total is used only when the property is set; it defaults to false.
            bool grandTotal = getBooleanProperty(GRAND_TOTAL, false);
            double points = getTotalAward("xp", grandTotal);

            if (points == 0)
            {
               duration = 0;
            }
            else
            {
                duration = 1000;
            }
           
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("points", points);
            
            view.triggerEvent(UPDATE_XP_BALANCE, data);
        }
    }
}
