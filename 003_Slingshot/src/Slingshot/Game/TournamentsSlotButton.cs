/*
 * Slot button that is enabled only for an unlocked slot that is not the current one; only then
 * does a click send its slot id.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class TournamentsSlotButton : Display.UIButton
	{
		public static string EVENT_SLOT_BUTTON_CLICKED = "TournamentsSlotButton_SlotButtonClicked";

		public void configureForSlot(SlotModel slotModel, bool isCurrentSlot)
		{
			enabled = slotModel.isUnlocked && !isCurrentSlot;

			if (enabled)
			{
				setClickEvent(EVENT_SLOT_BUTTON_CLICKED, new Dictionary<string, object>() { { "slotId", slotModel.id } });
			}
		}
	}
}
