/*
 * Appends the award multiplier to the bet text on the view, e.g. "100" with multiplier 3 and the
 * default prefix becomes "100/x 3". With winIndex -1, the largest multiplier across all wins is
 * used. A result of 1 shows nothing and lets done report true at once.
 */
using Slingshot.Core;
using calvetra.cascade.proto;
using UnityEngine.UI;
using Slingshot.Display;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class ShowMultiplierAction : WinCyclerActionBase
	{
		public const string PROPERTY_AWARD_ID = "awardId";
		public const string PROPERTY_PREFIX_STRING = "prefix";

		private bool _nothingToShow;

		public ShowMultiplierAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		long findMultiplierForWin(string awardId, int winIndex) {
			// A win with no award matching awardId counts as multiplier 1; the first match is
			// used.
			long multiplier = 1;
			BetterList<ActualAward> aa = wins[winIndex].actualAward;

			for (int i = 0; i < aa.size; i++) 
			{
				if (aa[i].awardId == awardId) {
					multiplier = aa[i].multiplier;
					break;
				}
			}
			return multiplier	;
		}

		public override bool done {
			get {
				return base.done || _nothingToShow;
			}
		}

		public override void start()
		{
			base.start();
			
			if (stopCycle) {
				_nothingToShow = true;
				return;
			}
			
			string awardId = getDataProperty(PROPERTY_AWARD_ID, string.Empty).ToString();
			string prefixString = getDataProperty(PROPERTY_PREFIX_STRING, "x ").ToString();
			long multiplier=1;
			if (winIndex == -1) 
			{
				long testMultiplier;
				// Because the search starts from 1, only multipliers above 1 can replace it.
				for (int i = 0; i < wins.size; i++) {
					testMultiplier = findMultiplierForWin(awardId, i);
					if (multiplier < testMultiplier) {
						multiplier = testMultiplier;
					}
				}
			}
			else {
				multiplier = findMultiplierForWin(awardId, winIndex);				
			}
			
			if (multiplier == 1)
			{
				_nothingToShow = true;
				return;
			}
			
			view.betAmt.text = view.betAmt.text + "/" + prefixString + multiplier.ToString(); 
		}
  }
}
