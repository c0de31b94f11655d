/*
 * Slot icon for the daily free spin dialog; its empty override makes state changes do nothing.
 */
using UnityEngine;
using Slingshot.Display;
using Slingshot.Assets;
using calvetra.cascade.proto;


using Slingshot.Core;

namespace Slingshot.Game
{
    public class DailyFreeSpinSlotIconView : SlotIconView
    {
        protected override void onStateChange( string newState )
        {
            
        }
    }
}
