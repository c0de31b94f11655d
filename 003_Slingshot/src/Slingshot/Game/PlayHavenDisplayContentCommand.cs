/*
 * Handles an event whose data must be a PlacementPayload and passes it to the PlayHaven queue
 * service. The placement ids below run from 0 through 14. PLACEMENT_LAST equals 15, one past the
 * highest id, and the opt-in and opt-out values follow it.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	internal class PlayHavenDisplayContentCommand : EventCommand
	{
		public const string SHOW_PLACEMENT = "event_playhaven_show_placement";
		public const string INIT_PLAYHAVEN = "event_playhaven_init";
		public const string IAP_TRACKING = "event_playhaven_iap_tracking";

		// For unlock path.
		public const int PLACEMENT_LEVEL_UP = 0;

		public const int PLACEMENT_GAME_LAUNCH_SLOT = 1;
		public const int PLACEMENT_GAME_LAUNCH_GENERIC = 2;
		public const int PLACEMENT_GAME_RESUME_SLOT = 3;
		public const int PLACEMENT_GAME_RESUME_GENERIC = 4;
		public const int PLACEMENT_GAME_MTX_STORE_CLOSE_SLOT = 5;
		public const int PLACEMENT_GAME_MTX_STORE_CLOSE_GENERIC = 6;
		public const int PLACEMENT_RETURN_LOBBY = 7;
		public const int PLACEMENT_RETURN_IRMB = 8;
		public const int PLACEMENT_RETURN_PICKER = 9;
		public const int PLACEMENT_RETURN_FREESPINS = 10;
		public const int PLACEMENT_GAME_MTX_STORE_CLOSE_NO_PURCHASE = 11;
		public const int PLACEMENT_RETURN_DAILY_FREESPINS = 12;
		public const int PLACEMENT_BOOSTERS_UNLOCKED_FTUE = 13;
		public const int PLACEMENT_CLAIM_GATCHA_PACK = 14;
		
		public const int PLACEMENT_LAST = 15;

		public const int PLAYHAVEN_OPT_IN = 16;
		public const int PLAYHAVEN_OPT_OUT = 17;
	
		/// <summary>
		/// Filled by the injector before Execute runs.
		/// </summary>
		[Inject]
		public PlayHavenQueueService _playHavenQueueService { get; set; }

		public override void Execute()
		{
			// Any data that is null or not a PlacementPayload gives null here, so it is logged and
			// dropped without being queued.
			var payload = evt.data as PlacementPayload;
			if (payload == null)
			{
				Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Playhaven, "Payload is null!");
				return;
			}
		
			_playHavenQueueService.enqueuePlacement(payload);
		}
	}
}
