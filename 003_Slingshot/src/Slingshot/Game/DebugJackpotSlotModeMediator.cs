/*
 * Extends the jackpot slot mediator with debug hooks. After the base registration it casts the
 * model's evaluator to DebugMachineModeEvaluator, listens for the "debugCustomGaff" and
 * "debugNukeRide" events, and gives the cheat menu the combinations built by
 * SlotCombinationHelper. A custom gaff event's uint list is copied into a BetterList, injected
 * into the evaluator and followed by a normal spin. Every spin through this mediator then
 * dispatches "debugRideUpdated".
 */
using UnityEngine;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using calvetra.cascade.proto;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
    public class DebugJackpotSlotModeMediator : JackpotSlotModeMediator
    {
        /// <summary>
        /// Set with an as cast, so it is null when the model's evaluator is not a
        /// DebugMachineModeEvaluator.
        /// </summary>
        DebugMachineModeEvaluator _evaluator;

        public DebugJackpotSlotModeMediator()
        {
        }

        public override void OnRegister()
        {
            base.OnRegister();

            _evaluator = _model.evaluator as DebugMachineModeEvaluator;
            dispatcher.AddListener("debugCustomGaff", onGaffCustom);
            dispatcher.AddListener("debugNukeRide", onResetRide);

            var combinationHelper = new SlotCombinationHelper(_model);
            var comboList = new List<ComboObject>(combinationHelper.getCombinaisons());
            CheatManager.Instance.gaffsMenu.SetComboObjects(comboList);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener("debugCustomGaff", onGaffCustom);
            dispatcher.RemoveListener("debugNukeRide", onResetRide);

            // Listeners are removed before base.OnRemove, the reverse of the registration order.
            base.OnRemove();
        }

        private void onGaffCustom(IEvent event_)
        {
            DebugEvent results = event_.data as DebugEvent;
            
            Dictionary<string, object> parameters = results.Params;

            var gaffResults = new List<uint>();
            // Without a "gaffResults" key the empty list stays, so an empty result set is
            // injected.
            if(parameters.ContainsKey("gaffResults"))
            {
                gaffResults = parameters["gaffResults"] as List<uint>;
            }
            
            var gaffResultsList = new BetterList<uint>();
            foreach (uint value in gaffResults)
            {
                gaffResultsList.Add(value);
            }
            
            doGaffSpin(gaffResultsList);
        }
        
        private void doGaffSpin(BetterList<uint> gaff)
        {
            _evaluator.injectResults(gaff);
            // Clears the inherited stop flag before the spin starts.
            _stopPressed = false;
            doSpins();
        }

        protected override void doSpins(IEvent event_ = null)
        {
            base.doSpins(null);

            // Runs after the base spin for gaff and regular spins alike.
            dispatcher.Dispatch("debugRideUpdated");
        }

        private void onResetRide(IEvent event_)
        {
            // Resets the player's ride status and the evaluator's ride state together, so the two
            // stay in step.
            _playerStatsModel.rideStatus.reset();
            _evaluator.resetRide();
        }
    }
}
