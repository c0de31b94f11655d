/*
 * Turns symbol-combination descriptions into per-symbol pay lists for the pay table. Each chosen
 * combo id has the form "<match count>_<symbol id>" and becomes a pair of that match count and the
 * combo's coin award, grouped under the symbol id. compareGreaterMatch can then sort each list
 * with the highest match count first.
 */
using System;
using System.Collections.Generic;
using calvetra.cascade.config.award;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Immutable pair of a match count and the coin amount paid for it.
	/// </summary>
	public class PayTableSymbolComboPay
	{
		private int _match;
		private int _award;

		public PayTableSymbolComboPay(int match, int award)
		{
			_match = match;
			_award = award;
		}

		public int match
		{
			get { return _match; }
		}

		public int award
		{
			get { return _award; }
		}
	}

	public class PayTableSymbolComboPayUtils
	{
		/// <summary>
		/// Returns a mapping of array of combo pays by symbol id.
		/// </summary>
		public static Dictionary<string, List<PayTableSymbolComboPay>> createSymbolComboPaysBySymbolId(List<string> symbolComboIdsToUse, Dictionary<string, SymbolCombinationDescription> allSymbolCombosById)
		{
			Dictionary<string, List<PayTableSymbolComboPay>> symbolComboPaysBySymbolId = new Dictionary<string, List<PayTableSymbolComboPay>>();
			
			string[] splitSymbolComboStrings;
			int match = 0;
			string symbolId;
			
			// Ids missing from allSymbolCombosById are skipped. Each found id adds one entry, so a
			// repeated id produces repeated entries.
			foreach(string symbolComboId in symbolComboIdsToUse){
				SymbolCombinationDescription symbolComboDesc = null;
				if(allSymbolCombosById.ContainsKey(symbolComboId)){
					symbolComboDesc = allSymbolCombosById[symbolComboId];
				}

				if(symbolComboDesc != null){
					
					// "_"[0] is the underscore character. Example: "3_cherry" gives match 3 and
					// symbol "cherry". The id is split at every underscore, so for "5_wild_gold"
					// the symbol id is "wild". An id without an underscore throws at index 1, and
					// a non-numeric first part throws from Convert.ToInt32.
					splitSymbolComboStrings = symbolComboDesc.id.Split("_"[0]);
					
					match = Convert.ToInt32(splitSymbolComboStrings[0]);
					symbolId = splitSymbolComboStrings[1];
					
					PayTableSymbolComboPay newSymbolComboPay = new PayTableSymbolComboPay(match, getCoinDeltaFromAwardDescriptions(symbolComboDesc.award));
					
					if(symbolComboPaysBySymbolId.ContainsKey(symbolId))
					{
						symbolComboPaysBySymbolId[symbolId].Add(newSymbolComboPay);
					}
					else
					{
						List<PayTableSymbolComboPay> newArray = new List<PayTableSymbolComboPay>();
						newArray.Add(newSymbolComboPay);
						symbolComboPaysBySymbolId.Add(symbolId, newArray);
					}
				}
			}

			return symbolComboPaysBySymbolId;
		}
		
		/// <summary>
		/// Returns the delta of the first award whose awardId is "coins", or 0 when there is none.
		/// </summary>
		private static int getCoinDeltaFromAwardDescriptions(List<AwardDescription> awardDescriptions)
		{
			foreach(AwardDescription desc in awardDescriptions)
			{
				if(desc.awardId == "coins")
				{
					return desc.delta;
				}
			}
			return 0;
		}


		/// <summary>
		/// Comparison for sorting by descending match. Example: matches 3, 5 and 4 sort to 5, 4, 3,
		/// and equal matches compare as 0.
		/// </summary>
		public static int compareGreaterMatch(PayTableSymbolComboPay a, PayTableSymbolComboPay b )
		{
			if(a.match > b.match)
			{
				return -1;
			}
			if(a.match < b.match)
			{
				return 1;
			}
			return 0;
		}
	}
}
