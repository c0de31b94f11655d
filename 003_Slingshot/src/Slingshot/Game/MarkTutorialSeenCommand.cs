/*
 * Marks a tutorial id as seen. It reads the id from the event's dictionary, which makeData builds.
 * Only when the flag model has not recorded that id does it set the flag, then begin and batch a
 * save change.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using Slingshot.Save;

namespace Slingshot.Game
{
	public class MarkTutorialSeenCommand : EventCommand
	{
		[Inject]
		public PlayerStatsModel playerStats { get; set; }

		[Inject]
		public FirstTimeConfigModel firstTimeConfig { get; set; }

		[Inject]
		public SaveDeltaHelper saveHelper { get; set; }

		private uint _id;

		public override void Execute()
		{
			var data = evt.data as Dictionary<string, object>;

			if (data.ContainsKey("id"))
			{
				// This unboxes the value, so it must be a boxed uint. Without an "id" key, _id
				// keeps its earlier value.
				_id = (uint)data["id"];
			}

			// Check if tutorial id has been seen before
			bool hasBeenSeen = playerStats.firstTimeFlagModel.hasSeen(_id);
			if (!hasBeenSeen)
			{
				playerStats.firstTimeFlagModel.setSeenFlag(_id, true);
				saveHelper.beginFirstTimeSeenChange(_id);
				saveHelper.batchChange();
			}
		}

		public static object makeData(uint id)
		{
			return new Dictionary<string, object>() { { "id", id } };
		}
	}
}
