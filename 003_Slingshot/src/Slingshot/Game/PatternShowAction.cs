/*
 * Shows pattern highlights for the current wins, optionally with a symbol animation. It chooses
 * wins the same way as the hide action: ids from the pattern property, all wins when winIndex is
 * -1, or else the single win at winIndex. Nothing is shown once the win cycle is stopping.
 */
using UnityEngine;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class PatternShowAction : BasePatternAction
	{
		public const string PROPERTY_SYMBOL_ANIMATION_NAME = "symbolAnimation";
		public const string PROPERTY_SYMBOL_ANIMATION_LOOPING = "symbolAnimationLooping";
		public const string PROPERTY_SYMBOL_SHOW_WIN_BOXES = "showBoxes";

		public PatternShowAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}
		
		public override void start()
		{
			base.start();

			if (stopCycle) {
				return;
			}
			
			string paysLine = getDataProperty(PROPERTY_PATTERN_NAME, string.Empty).ToString();
			string[] carray = null;
			if(paysLine != string.Empty)
			{
				carray = paysLine.Split(PROPERTY_PATTERN_NAME_DELIMITER);
			}
			
			string symbolAnim = getDataProperty(PROPERTY_SYMBOL_ANIMATION_NAME, string.Empty).ToString();
			// Looping and win boxes both default to true when their properties are absent.
			bool looping = getBooleanProperty(PROPERTY_SYMBOL_ANIMATION_LOOPING, true);
			bool showWinBoxes = getBooleanProperty( PROPERTY_SYMBOL_SHOW_WIN_BOXES, true );
		
			// A null state is passed when no symbol animation is named, e.g. when the
			// symbolAnimation property is empty.
			SymbolState state = null;
			if (!string.IsNullOrEmpty(symbolAnim))
			{
				state = new SymbolState (symbolAnim, looping, null);
			}		
			
			// With "A,B", only wins whose pattern id is A or B are shown, whatever winIndex holds.
			if(carray != null && carray.Length >0) //if we pass comma separated pattern ids to show only specific associated pattern wins
			{
				for(int i = 0; i < wins.size; i++)
				{
					if(findStringInArray(carray, wins[i].pattern.id) != -1)
					{
						view.showPattern(wins[i], state, showWinBoxes );
					}
				}
			}
			else if (winIndex == -1) 
			{
				for(int i = 0; i < wins.size; i++) 
				{
					view.showPattern(wins[i], state, showWinBoxes );
				}
			} 
			else 
			{
				view.showPattern(wins[winIndex], state, showWinBoxes );
			}
		}
		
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
