/*
 * Collapsed tournament HUD whose single control, btnMax, sends the same BUTTON_TOGGLE_CLICK event
 * as the expanded view's minimise button, tagged with this view's name.
 */
using System.Collections.Generic;
using Slingshot.Display;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class TournamentsMinHUDView : UIView
    {
        [Asset(manual = "true")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        [Asset(parent = "element", name = "btnMax")]
        public  UIButton btnMax;

        [Asset(parent = "element", name = "backer")]
        public IDisplayElement backerDisplayElement;

        /** Override */
        public override void setup(string name = null, bool isInteractive = false)
        {
            // Always binds to the Min_HUD element, non-interactive, whatever arguments are passed.
            base.setup("Min_HUD", false);
        }

        override protected void onInitialize()
        {
            base.onInitialize();
            btnMax.setClickEvent(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_CLICK, new Dictionary<string, object> { { "name", name } });
        }

        /// <summary>
        /// Write-only; it toggles btnMax alone.
        /// </summary>
        public bool setEnabled
        {
            set
            {
                btnMax.enabled = value;
            }
        }
    }

   
}
