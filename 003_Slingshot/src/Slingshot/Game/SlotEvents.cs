/*
 * Holds the event name strings for unlock checks, slot and suite unlocks, and sending spin
 * changes.
 */
namespace Slingshot.Game {
	using strange.extensions.command.impl;
	using Slingshot.Core;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class SlotEvents {
		public const string CHECK_FOR_UNLOCKS     = "SlotEvents_CheckForUnlocks";
		public const string SLOT_UNLOCK           = "SlotEvents_SlotUnlock";
		public const string SEND_SPIN_CHANGE      = "SlotEvents_SendSpinChange";
		public const string SUITE_UNLOCK          = "SlotEvents_SuiteUnlock";
	}
}
