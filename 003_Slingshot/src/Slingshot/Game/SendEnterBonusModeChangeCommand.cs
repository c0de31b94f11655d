/*
 * Marks the parent slot's bonus progression as STARTED. It then queues an enter-bonus-mode change
 * carrying that slot's stored bonus state through saveHelper and batches it, using the parentMode
 * and parentSuite from the base class.
 */
using UnityEngine;
using calvetra.cascade.award;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class SendEnterBonusModeChangeCommand : BaseBonusModeChangeCommand
	{
		public const string	EVENT = "SendEnterBonusModeChangeCommand";

		private BonusModeStateData _bonusStateData;

		[Inject]
		public PlayerStatsModel playerStatsModel { get; set; }

		public SendEnterBonusModeChangeCommand():base()
		{
		}

		public override void Execute ()
		{
			base.Execute ();

			// The slot for parentMode must exist; its current bonus state is captured before the
			// change is queued.
			_bonusStateData = playerStatsModel.getSlot (parentMode).bonusModeState;
			playerStatsModel.getSlot (parentMode).bonusModeProgressionState = BonusModeProgressionState.STARTED;

			saveHelper.beginEnterBonusModeChange(parentMode, parentSuite, _bonusStateData);
			saveHelper.batchChange();
		}
	}
}
