/*
 * Unpacks a Dictionary payload with the keys CollectiblesEvents uses and forwards it to
 * SaveDeltaHelper as one collectibles change.
 */
using strange.extensions.command.impl;
using Slingshot.Save;
using System.Collections.Generic;
using calvetra.cascade.award;
using calvetra.cascade.save.change;

namespace Slingshot.Game
{
	public class SendCollectiblesChangeCommand : EventCommand
	{
		public SendCollectiblesChangeCommand()
		{
		}

		[Inject]
		public SaveDeltaHelper saveHelper
		{
			set;
			get;
		}

		public override void Execute()
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;
			// Any key missing from the payload is passed on as null. evt.data must be a
			// Dictionary<string, object>; otherwise data is null and ContainsKey throws.
			List<Award> chancePackDeltas = data.ContainsKey("chancePackDeltas") ? data["chancePackDeltas"] as List<Award> : null;
			string collectedSlotId = data.ContainsKey("collectedSlotId") ? data["collectedSlotId"] as string : null;
			List<Award> collectibleItemAwardDeltas = data.ContainsKey("collectibleItemAwardDeltas") ? data["collectibleItemAwardDeltas"] as List<Award> : null;
			List<TelemetryData> telemetryData = data.ContainsKey("telemetry") ? data["telemetry"] as List<TelemetryData> : null;
			List<Award> walletDeltas = data.ContainsKey("walletDeltas") ? data["walletDeltas"] as List<Award> : null;

			saveHelper.beginCollectiblesChange(chancePackDeltas, collectedSlotId, collectibleItemAwardDeltas, telemetryData, walletDeltas);
			// Both calls go to the same injected helper, beginCollectiblesChange first and
			// batchChange second.
			saveHelper.batchChange();
		}
	}
}
