/*
 * Derives, for each symbol combination of the machine description that is evaluated left to right
 * or right to left, reel stop positions that show it, labeled with the combo id, award and
 * positions. getCombinaisons indexes patterns by id, records combo priorities by joined symbol
 * list, and hands each qualifying combo with the first pattern of its first evaluation strategy to
 * addCombinaison. That method assigns the combo's symbols to reels through the pattern's window
 * ids and fills the remaining reels from their strips. findSymbolsPosition then turns the result
 * into strip indices. getReelPositionsForSpecificCombination rebuilds this list on each call and
 * returns the positions of one combo chosen by name.
 */
using System.Collections.Generic;
using System;
using System.Linq;

using calvetra.cascade.config;
using calvetra.cascade.proto;
using Lanmefen.Logging;
using calvetra.cascade.config.award;
using Slingshot.Core;


namespace Slingshot.Game {

	/// <summary>
	/// A reel index paired with the row offset read from a window id, applied later to that reel's
	/// strip position.
	/// </summary>
	public class WindowObjects {
		private uint      index;
		private int   		offset;

		public WindowObjects (uint _index = 0, int _offset = 0) {
			index 	= _index;
			offset 	= _offset;
		}
			
		public uint Index {
			get { 
				return this.index; 
			}
		}

		public int Offset {
			get { 
				return this.offset; 
			}
		}
	}

	/// <summary>
	/// The constructor copies the given list, so later changes to the caller's list do not reach
	/// the combo.
	/// </summary>
	public class ComboObject {
		private string                      name;
		private List<uint>        combinaison;

		public ComboObject (string _name = "", List<uint> _combinaison = null) {
			name                = _name;
			combinaison         = new List<uint> ();

			if (_combinaison != null) {
				combinaison = new List<uint> (_combinaison);
			}
		}

		public string Name {
			get { 
				return this.name; 
			}
		}

		public List<uint> Combinaison {
			get { 
				return this.combinaison; 
			}
		}
	}

	public class SlotCombinationHelper {
		private MachineModeModel							_model = null;

		/// <summary>
		/// Combination priority keyed by the comma-joined symbol list, such as "A,B,C"; kept across
		/// getCombinaisons calls, with later entries for the same key overwriting earlier ones.
		/// </summary>
		private Dictionary<string, uint>					_comboPriority = new Dictionary<string, uint> ();

		public SlotCombinationHelper( MachineModeModel model ){
			_model = model;
		}
			
		public List<ComboObject> getCombinaisons() {
			List<ComboObject> outPut                                = new List<ComboObject> ();

			Dictionary<string, PatternDescription> patternMap  = new Dictionary<string, PatternDescription> ();

			for (int i = 0; i < this._model.description.patterns.Count; i++) {
				PatternDescription patternDesc_  = this._model.description.patterns [i];

				// Dictionary.Add throws if two patterns share an id.
				patternMap.Add (patternDesc_.id, patternDesc_);
			}

			for (int i = 0; i < this._model.description.symbolCombos.Count; i++) {
				SymbolCombinationDescription symbolCombinaison_ = this._model.description.symbolCombos [i];
				string key_ = string.Join(",",symbolCombinaison_.symbols.ToArray());

				if ( true == this._comboPriority.ContainsKey( key_ )  ) {
					this._comboPriority [key_] = symbolCombinaison_.priority;
				} else {
					this._comboPriority.Add (key_, symbolCombinaison_.priority );
				}
			}

			for (int i = 0; i <  this._model.description.symbolCombos.Count; i++) {
				SymbolCombinationDescription symbolCombinaison  = this._model.description.symbolCombos [i];
				// Only the first evaluation strategy and, below, its first pattern id are used;
				// combos in any other direction produce no entry.
				EvaluationStrategy evaluationStrategy_          = symbolCombinaison.evaluation [0];

				if (evaluationStrategy_.dir == EvaluationStrategy.Direction.LEFT_TO_RIGHT || evaluationStrategy_.dir == EvaluationStrategy.Direction.RIGHT_TO_LEFT) {
					List<string> patternIds_                 = new List<string> (evaluationStrategy_.patterns);

					PatternDescription pattern_              = patternMap [patternIds_ [0]];
					ComboObject comboObject_                 = this.addCombinaison (symbolCombinaison, pattern_);
					outPut.Add (comboObject_);
				}
			}

			return outPut;
		}

		/// <summary>
		/// Reads the symbol at symbolIndex on the reel's strip and advances the caller's counter;
		/// addCombinaison shares one counter across every reel it fills, so filling two reels reads
		/// index 0 of the first and index 1 of the second.
		/// </summary>
		private string grabNextSymbol( uint reelIndex,ref uint symbolIndex ){
			ReelDescription reelDescription_                     = this._model.description.reels [(int) reelIndex];
			ReelPositionDescription cascadeSymbol_              	= reelDescription_.strip [(int) symbolIndex ];

			symbolIndex += 1;
			return cascadeSymbol_.symbolId;
		}

		private ComboObject addCombinaison( SymbolCombinationDescription comboDesc, PatternDescription pattern ){
			uint reelCount                                     = ( uint)(this._model.description.reels.Count );
			List<string> symbols                                = new List<string>( comboDesc.symbols );
			uint symbolCount                                    = (uint) symbols.Count ;

			uint filledSymbolCount                              = 0;

			List<string> windowIds                              = new List<string>( filterWindowsIds(pattern.windowIds) );
			List<WindowObjects> windowObjects                   = new List<WindowObjects>();

			// "o" marks a reel not yet given a combo symbol.
			string[] assembledReels                                        = new string[reelCount];

			for ( int i = 0; i < assembledReels.Length; i ++ ){
				assembledReels[i] = "o";
			}

			// i_ walks the combo symbols and n_ counts windows skipped because their reel lacks
			// the current symbol, so the symbol is retried on window i_ + n_. With symbols A, B
			// and windows W1, W2, W3, if A is not on W1's reel, A goes to W2 and B to W3; running
			// out of windows logs and stops the loop.
			uint limit                                                      = ( uint) UnityEngine.Mathf.Min (symbols.Count, windowIds.Count);
			 
			uint i_                                                         = 0;
			uint n_                                                         = 0;
			while ( i_ < limit ) {
				string currentWindowid                                      = null;
				if (i_ + n_ < windowIds.Count) {
					currentWindowid = windowIds [(int) (i_ + n_)];
				}

				string symbolName                                           = symbols [(int)i_];

				// This is to skip over possible invalid codes.
				// Ideally none exist, but a symbol might be valid without being defined
				// as a reel.
				if (string.IsNullOrEmpty (currentWindowid)) {
					Logger.LogError (Lanmefen.Logging.LogGroups.Cheats, "\r\r *** Window ID not found. Symbol named {0} is found in an outcome, but is not defined a reel in pattern named {1}\r\r\rTHE MATH MODEL IS HAS A BUG, FIX IT ;)", symbolName, pattern.id);
					break;
				} 
					
				uint reelIndex                                              = getReelIndex (currentWindowid);
				if (this.findPositionOfSymbolInReel (symbolName, reelIndex) != -1) {
					assembledReels [reelIndex]                              = symbolName;

					int reelOffset                                          = getReelOffset (currentWindowid);
					WindowObjects wdObj                                     = new WindowObjects (reelIndex, reelOffset);

					windowObjects.Add (wdObj);

					i_++;
				} else {
					Logger.LogError(LogGroups.Cheats, "Symbol Name " + symbolName + " is not present in reel " + reelIndex.ToString());
					n_++;
				}
			}

			// Next, fill the non-specific reels with the next symbols of their strips.
			if (symbolCount < reelCount ) {
				string[] rand                                           = new string[ assembledReels.Length ];

				bool isComboFound                                       = true;
				// Each pass copies the assigned reels and fills every "o" reel from its strip,
				// with the shared strip counter continuing across passes; passes repeat while the
				// _comboPriority lookup on the filled row succeeds.
				while ( isComboFound ){
					 assembledReels.CopyTo ( rand, 0 );
					for ( int i  = 0; i < assembledReels.Length; i ++ ){
						string symbol                                   = assembledReels[ i ];
						if ( string.Equals( symbol, "o") ){
							string presetSymbol                         = this.grabNextSymbol ( (uint)i, ref filledSymbolCount );
							rand[i]                                     = presetSymbol;
						}
					}

					isComboFound                                        = this._comboPriority.ContainsKey ( rand.ToString () );
				}
				rand.CopyTo( assembledReels, 0 );
			}
			// One position per reel, in reel order.
			List<uint> psnOfSymbolInReel                                = new List<uint> ( findSymbolsPosition (assembledReels, windowObjects) );
			AwardDescription award_                                     = comboDesc.award [0];

			string translatedPsnOfSymbolInReel                          = string.Empty;
			foreach (uint position in psnOfSymbolInReel) {
			    translatedPsnOfSymbolInReel                        += position.ToString() + ",";
			}
			int len                                                     = translatedPsnOfSymbolInReel.Length;

			translatedPsnOfSymbolInReel = translatedPsnOfSymbolInReel.Substring(0, len-1);

			// With positions 4, 0 and 7 the label ends in "(4,0,7)", the trailing comma having
			// been cut above.
			ComboObject combo                                   = new ComboObject(comboDesc.id + ", award : " + award_.delta.ToString() + " "
				+ award_.awardId + " (" + translatedPsnOfSymbolInReel +")", psnOfSymbolInReel);
			return combo;
		}

		/// <summary>
		/// Matches combo names by substring, or by regular expression when matchRegex is set; one
		/// match is used directly, several are chosen between at random, and none logs an error and
		/// yields an empty list.
		/// </summary>
		public BetterList<uint> getReelPositionsForSpecificCombination( string comboName, bool matchRegex = false ){
			List<ComboObject> possibleCombos          = getCombinaisons();
			List<ComboObject> selectedCombos          = new List<ComboObject> ();

			foreach ( ComboObject combo in possibleCombos ) {
				if( !matchRegex && combo.Name.Contains(comboName)) {
					selectedCombos.Add (combo);
				}else if( matchRegex && System.Text.RegularExpressions.Regex.IsMatch( combo.Name, comboName )) {
					selectedCombos.Add (combo);
				}
			}

			ComboObject selectedCombo = null;
			if( selectedCombos.Count == 1) { 
				selectedCombo = selectedCombos[0];
			} else if (selectedCombos.Count == 0) {
				Logger.LogError(LogGroups.Gameplay, "Check if this slot that is running a jackpot has any jackpot combinations at all in config!");
			} else {
				int randomIndex                       = RandomNumberGeneratorUtil.getRandomIntInRange ( 0, (selectedCombos.Count -1));
				selectedCombo                         = selectedCombos[ randomIndex ];
			}
			BetterList<uint> result                   = new BetterList<uint> ();

			if (selectedCombo != null) {
				foreach (uint i in selectedCombo.Combinaison) {
					result.Add (i);
				}
			}
			return result;
		}

		// Keeps the first window id found for each reel.
		private static List<string> filterWindowsIds(List<string> winIds){
			Dictionary<char, string> ids        = new Dictionary<char, string>();

			for (int i = 0; i < winIds.Count; i++) {
				string id                           = winIds[i];
				// The second character is the reel digit that getReelIndex parses, so only the
				// first window seen for each reel is kept.
				char numid                          = id[1];

				if (ids.ContainsKey(numid) == false) {
					ids.Add(numid, id);
				}
			}

			List<string> result                 = new List<string> ();
			foreach(KeyValuePair<char, string> kvp in ids) {
				result.Add(kvp.Value);
			}
			return result;
		}

		/// <summary>
		/// Parses the character at index 1 as a one-based reel number and returns it zero-based: a
		/// '3' there gives reel index 2.
		/// </summary>
		private static uint getReelIndex( string windowString ){
			uint reelIndex = 0;
			uint.TryParse (windowString[1].ToString(), out reelIndex);

			return reelIndex - 1;
		}

		// First context window is decreased by 1.
		// Context window is identified by its fourth character.
		//Left_1
		//Center_2
		//Right_3
		private static int getReelOffset( string windowId ){
			char currentOffset      = windowId[3];
			switch ( currentOffset ){
				case '1': return -1;
				case '2': return  0 ;
				case '3': return  1 ;
				// Any other character gives no offset, the same as '2'.
				default : return  0;
			}
		}

		/// <summary>
		/// First takes the first strip index of each reel's symbol, then shifts reels holding a
		/// combo symbol by their window offset; an offset of -1 from index 0 wraps to the last
		/// index, such as 19 on a 20-symbol strip.
		/// </summary>
		private List<uint> findSymbolsPosition( string[] symbols, List<WindowObjects> windowObjects ){
			List<uint> outputResult                     = new List<uint>();
			for ( int i = 0; i < symbols.Length; i++ ){
				int idx                                 = findPositionOfSymbolInReel(symbols[i], (uint) i);
				outputResult.Add((uint) idx);
			}
			 
			for (int i = 0; i < windowObjects.Count; i++ )
			{
				uint reelIndex                          = windowObjects[i].Index;
				int offset                              = windowObjects[i].Offset;

				int newOffset                           = (int) outputResult[ (int)reelIndex ] + offset;
				if ( newOffset == -1 ) {
					ReelDescription reelDesc    = this._model.description.reels[(int)reelIndex];
					newOffset                   = reelDesc.strip.Count -1 ;
				}
				outputResult[(int)reelIndex]            = (uint)newOffset;
			}
			
			return outputResult;
		}
 
		/// <summary>
		/// Index of the first strip position holding this symbol, or -1 when the reel's strip does
		/// not contain it.
		/// </summary>
		private int findPositionOfSymbolInReel( string symbolName, uint reelIndex ){
			ReelDescription reelDesc    = this._model.description.reels[(int)reelIndex];
			List<ReelPositionDescription> symbols		= new List<ReelPositionDescription>( reelDesc.strip );

			for( int i = 0; i < symbols.Count; i++ ) {
				ReelPositionDescription symbolPos = symbols[ i ];
				if( string.Equals( symbolPos.symbolId, symbolName) ) {
					return i;
				}
			}
			return -1;
		}		
	}
}
