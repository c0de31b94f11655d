/*
 * Mediates a slot icon in the daily free spin dialog. A click selects that slot for the lobby flow
 * with the daily free spin flag set, and then closes the dialog.
 */
using Slingshot.Core;

using strange.extensions.dispatcher.eventdispatcher.api;

using calvetra.cascade.proto;
using System.Collections.Generic;
using Lanmefen.Util;
using System;

namespace Slingshot.Game
{
    public class DailyFreeSpinSlotIconMediator : SlotIconMediator
    {
        [Inject]
        public DailyFreeSpinSlotIconView iconView { get; set; }

        public override SlotIconView _contentView
        {
            get
            {
                return iconView;
            }
            set
            {
                // The as cast leaves iconView null if the base class assigns any other
                // SlotIconView type.
                iconView = value as DailyFreeSpinSlotIconView;
            }
        }


        protected override void onSlotIconClicked(IEvent event_)
        {
            Dictionary<string,object> eventData = event_.data as Dictionary<string,object>;
            SlotModel slotModel = eventData ["slotModel"] as SlotModel;
            Dictionary<string, object> slotSelectedData = new Dictionary<string, object>{
                {"destination", slotModel.id},
                {"context", "from_lobby_to_base_mode"},
                {"isDailyFreeSpin", "true"}
            };
            Action action = delegate()
            {
                // The selection is sent before the close event, and both are queued on the main
                // thread. The close event is the one DailyFreeSpinMediator listens for.
                dispatcher.Dispatch ("LobbyEvents_SelectedSlot", new DataEvent ("LobbyEvents_SelectedSlot", false, slotSelectedData));
                dispatcher.Dispatch (DailyFreeSpinView.DAILYFREESPIN_CLOSE_EVENT, new DataEvent (DailyFreeSpinView.DAILYFREESPIN_CLOSE_EVENT, true));
            };
            Loom.QueueOnMainThread (action);
        }
    }
}
