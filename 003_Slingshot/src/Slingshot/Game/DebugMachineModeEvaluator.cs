using UnityEngine;

namespace Slingshot.Game
{
	/// <summary>
	///  Custom evaluator to handle our debug commands.
	/// </summary>
	public class DebugMachineModeEvaluator : MachineModeEvaluator
	{
		/// <summary>
		/// Queued reel positions, used oldest first, one set per spin.
		/// </summary>
		private BetterList<BetterList<uint>> _gaffResults = new BetterList<BetterList<uint>>();

		public DebugMachineModeEvaluator(RideModel rideModel, JackpotManager jackpotManager) : base(rideModel, jackpotManager)
		{
		}

		/// <summary>
		/// Called to modify the reel positions in the event of using a gaff.
		/// </summary>
		protected override bool computeReelPositions(bool disableRides = false)
		{
			// Starts empty so the normal path runs when nothing is queued.
			BetterList<uint> gaffReelPositions = new BetterList<uint>();

			// If we have results stacked up, fetch them.
			if (_gaffResults.size > 0)
			{
				gaffReelPositions = _gaffResults[0];
				// Each injected set is used by exactly one spin.
				_gaffResults.RemoveAt(0);
			}

			// Didn't have a gaff, run normally.
			if (gaffReelPositions.size == 0)
			{
				return base.computeReelPositions(disableRides);
			}

			// Assign the gaffed values.
			lastResult.reelPositions = gaffReelPositions;
			return true;
		}

		/// <summary>
		/// Adds a set of results to the stack.
		/// </summary>
		public void injectResults(BetterList<uint> results)
		{
			// An empty set still takes a queue slot; its spin runs normally.
			_gaffResults.Add(results);
		}

		/// <summary>
		/// Resets the current ride.
		/// </summary>
		public void resetRide()
		{
			_rideModel.finishRide();
		}
	}
}
