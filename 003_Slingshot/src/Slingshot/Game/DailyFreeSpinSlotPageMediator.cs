/*
 * Event mediator for daily free spin slot pages, with no members.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public class DailyFreeSpinSlotPageMediator : EventMediator
    {
    }
}
