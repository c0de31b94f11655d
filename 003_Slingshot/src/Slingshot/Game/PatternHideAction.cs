/*
 * Hides pattern highlights on the view for the current wins. It hides only the wins whose pattern
 * id is in the comma-separated pattern property; otherwise all wins when winIndex is -1, or else
 * the single win at winIndex.
 */
using UnityEngine;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class PatternHideAction : BasePatternAction
	{
		public PatternHideAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}
		
		public override void start()
		{
			base.start();

			string paysLine = getDataProperty(PROPERTY_PATTERN_NAME, string.Empty ).ToString();
			string[] carray = null;
			if (!string.IsNullOrEmpty( paysLine ) )
			{
				carray = paysLine.Split(PROPERTY_PATTERN_NAME_DELIMITER);
			}
			
			if (carray != null && carray.Length>0) //if we pass comma separated pattern ids to show only specific associated pattern wins
			{
				foreach (WinningCombination win in wins) 
				{
					if(findStringInArray(carray, win.pattern.id) != -1)
					{
						view.hidePattern(win);
					}		
				}
			}
			else if (winIndex == -1) 
			{
				foreach (WinningCombination win in wins) {
					view.hidePattern (win);
				}
			} else {
				view.hidePattern (wins[winIndex]);
			}
		}
		
		/// <summary>
		/// Returns the position of the first exact, case-sensitive match, or -1 when there is none;
		/// callers only test for -1.
		/// </summary>
		private int findStringInArray(string[] strArray, string val)
		{
			int index = 0;
			foreach (string str in strArray)
			{
				if (string.Equals(str, val))
				{
					return index;
				}
				index ++;
			}
			return -1;
		}
	}
}
