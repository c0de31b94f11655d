/*
 * Extends the basic slot mode mediator with debug hooks. On registration it listens for
 * custom-gaff and ride-reset events and fills the cheat gaffs menu with the combinations computed
 * for the current model. A custom gaff queues reel positions in the evaluator and starts a spin,
 * and every spin here is followed by RIDE_UPDATED.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class DebugBasicSlotModeMediator : BasicSlotModeMediator
	{
		private DebugMachineModeEvaluator _evaluator;

		public DebugBasicSlotModeMediator() : base()
		{
			
		}

		public override void OnRegister()
		{
			base.OnRegister();

			// The gaff and ride-reset handlers call this evaluator, so the model's evaluator must
			// be a DebugMachineModeEvaluator.
			_evaluator = _model.evaluator as DebugMachineModeEvaluator;

			dispatcher.AddListener(DebugEvent.CUSTOM_GAFF, onGaffCustom);
			dispatcher.AddListener(DebugEvent.NUKE_RIDE, onResetRide);

			SlotCombinationHelper helper = new SlotCombinationHelper(_model);
			List<ComboObject> comboObjs = new List<ComboObject>(helper.getCombinaisons());
			CheatManager.Instance.gaffsMenu.SetComboObjects(comboObjs);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(DebugEvent.CUSTOM_GAFF, onGaffCustom);
			dispatcher.RemoveListener(DebugEvent.NUKE_RIDE, onResetRide);

			base.OnRemove();
		}

		/// <summary>
		/// Handles the situation where the user selects a custom gaff.
		/// </summary>
		private void onGaffCustom(IEvent event_)
		{
			DebugEvent debugEvent = event_.data as DebugEvent;
			Dictionary<string, object> debugParams = debugEvent.Params;

			List<uint> gaffResults = new List<uint> ();
			// Without gaffResults an empty list is queued, and the evaluator treats an empty entry
			// as no gaff and computes reel positions normally.
			if (debugParams.ContainsKey ("gaffResults"))
			{
				gaffResults = debugParams["gaffResults"] as List<uint>;
			}

			BetterList<uint> gaff = new BetterList<uint> ();
			foreach (uint gaffId in gaffResults)
			{
				gaff.Add (gaffId);
			}

			doGaffSpin (gaff);
		}

		private void doGaffSpin( BetterList<uint> gaff )
		{
			_evaluator.injectResults( gaff );
			// Clears the stop flag before spinning, so the injected positions are used for a fresh
			// spin.
			_stopPressed = false;
			doSpins();
		}
		
		protected override void doSpins(IEvent event_ = null)
		{
			base.doSpins();

			dispatcher.Dispatch(DebugEvent.RIDE_UPDATED);
		}

		/// <summary>
		/// Resets the status of the ride.
		/// </summary>
		private void onResetRide(IEvent event_)
		{
			_playerStatsModel.rideStatus.reset();
			_evaluator.resetRide();
		}
	}
}
