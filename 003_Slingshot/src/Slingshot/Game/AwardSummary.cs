/*
 * Combines the award entries of a Result into one entry per award id. Assigning the result
 * property runs summarize, which resets all state and passes every award of every winning
 * combination to addToAwardSummary. _awardedIds maps each id to one index shared by two parallel
 * lists. At that index, _awardSums holds the total delta, _awardMax holds the largest single
 * delta, and both hold the largest multiplier. The get methods look up that index and return null
 * for an id that has not been seen.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class AwardSummary
	{	
		private Result _result;
		private Dictionary<string,int> _awardedIds;
		private List<ActualAward> _awardSums;
		private List<ActualAward> _awardMax;

		public AwardSummary ()
		{
			_result = null;
			_awardedIds = new Dictionary<string, int>();
			_awardSums = new List<ActualAward>();
			_awardMax = new List<ActualAward>();
		}
		
		/// <summary>
		/// A null result leaves every collection empty. The returned list is the same live list
		/// that awardSums exposes.
		/// </summary>
		private List<ActualAward> summarize( Result result ) {
			reset();
			if (result != null) {
				foreach (WinningCombination winCombo in result.wins)
				{
					foreach (ActualAward award in winCombo.actualAward)
					{
						addToAwardSummary(award.awardId, award.delta, award.multiplier);
					}
				}
			}
			return _awardSums;
		}

		/// <summary>
		/// All three collections must be cleared together, or the indices stored in _awardedIds
		/// would no longer match positions in the two lists.
		/// </summary>
		public void reset() {
			_awardedIds.Clear();
			_awardSums.Clear();
			_awardMax.Clear();
		}

		public ActualAward getAwardSum( string awardId ) {
			int idx = indexOfAwardId(awardId);
			ActualAward result;
			if (idx != -1) {
				result = _awardSums[idx];
			} else {
				result = null;
			}
			return result;
		}

		public ActualAward getAwardMax( string awardId ) {
			int idx = indexOfAwardId(awardId);
			ActualAward result;
			if (idx != -1) {
				result = _awardMax[idx];
			} else {
				result = null;
			}
			return result;
		}


		private int indexOfAwardId( string awardId ) {
			if (_awardedIds.ContainsKey(awardId)) {
				return _awardedIds[awardId];
			}
			return -1;
		}

		/// <summary>
		/// Example: adding id "x" with delta 2 and multiplier 3, then "x" with delta 5 and
		/// multiplier 1, gives a sum entry of delta 7 and multiplier 3, and a max entry of delta 5
		/// and multiplier 3.
		/// </summary>
		public void addToAwardSummary( string awardId, double delta, long multiplier ) {
			int awardIndex = indexOfAwardId(awardId);
			if (awardIndex == -1) {
				// The index is the count taken before Add, so it equals the new entry's position
				// in both lists.
				_awardedIds[awardId] = _awardSums.Count;
				ActualAward act = new ActualAward();
				act.awardId = awardId;
				act.delta = delta;
				act.multiplier = multiplier;
				_awardSums.Add(act);
				// A separate object is created so that adding to the sum's delta does not change
				// the max entry.
				act = new ActualAward();
				act.awardId = awardId;
				act.delta = delta;
				act.multiplier = multiplier;
				_awardMax.Add(act);
			} else {
				_awardSums[awardIndex].delta += delta;
				// The max list's multiplier is set only here. It starts equal to the sum's
				// multiplier, so both stay at the same maximum.
				if (_awardSums[awardIndex].multiplier < multiplier) {
					_awardSums[awardIndex].multiplier = multiplier;
					_awardMax[awardIndex].multiplier = multiplier;
				}
				if (_awardMax[awardIndex].delta < delta) {
					_awardMax[awardIndex].delta = delta;
				}
			}
		}
		public List<ActualAward> awardSums {
			get {
				return _awardSums;
			}
		}

		/// <summary>
		/// Assigning this property rebuilds the whole summary at once; entries added earlier
		/// through addToAwardSummary are discarded.
		/// </summary>
		public Result result { get { return _result; } set { _result = value; summarize(_result); } }
	}
}
