/*
 * Starts the safe service once the top HUD is ready. If it already is, it registers the service
 * and dispatches CHECK_FOR_MSAFE with the player level. Otherwise it waits for
 * "topHud_Initialized" through a Barrier with one pending task, and the Barrier's completion runs
 * the same setup.
 */
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	public class MSafeSetupCommand :	EventCommand
	{
		[Inject] public MSafeService mSafeService {get; set; }
		[Inject] public MainViewManager mainViewManager {get; set; }
		[Inject] public PlayerStatsModel playerStatsModel { get; set; }

		private Barrier _barrier;

		public override void Execute ()
		{
			if (mainViewManager.topHUDView != null && mainViewManager.topHUDView.isReady)
			{
				setupMSafe();
			}
			else
			{
				_barrier = new Barrier();

				dispatcher.AddListener("topHud_Initialized", onTopHudViewCreated);
				// This is the only pending task, so completing it in onTopHudViewCreated fires
				// onComplete.
				_barrier.addPendingTask("onTopHudViewCreated");

				_barrier.onComplete = onBarrierComplete;
			}
		}

		private void setupMSafe()
		{
			mSafeService.register();
			dispatcher.Dispatch(MSafeEvents.CHECK_FOR_MSAFE, new DataEvent(MSafeEvents.CHECK_FOR_MSAFE, false, playerStatsModel.getLevel));
		}

		private void onBarrierComplete(IEvent evt)
		{
			setupMSafe();
		}

		private void onTopHudViewCreated()
		{
			_barrier.completePendingTask("onTopHudViewCreated", true);
		}
	}
}
