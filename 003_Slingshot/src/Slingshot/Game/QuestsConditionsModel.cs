/*
 * Record of what the player has just done, kept in plain fields: slot and tournament entered, spin
 * state, XP and coins earned on the current spin, big and mega wins, tournament ranks, collections
 * completed or traded, minigame entered, simultaneous payline wins and win streak. startSpin
 * clears the per-spin results, resetModelPostAward clears the award-related ones, and
 * updateWinStreak keeps a running count.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class QuestsConditionsModel : BaseModel
	{

		private bool _spin;
		private long _earnXp;
		private double _coinsEarned;
		private bool _winBig;
		private bool _winMega;
		private string _slotName = string.Empty;
		private string _tournamentName = string.Empty;
		/// <summary>
		/// This starts as an empty dictionary but can become null. resetModelPostAward nulls it,
		/// and updateTournamentRank stores whatever reference it is given, so readers of
		/// tournamentRank must handle null.
		/// </summary>
		private Dictionary<string,uint> _tournamentRank;
		private string _collectionComplete = string.Empty;
		private string _collectionTraded = string.Empty;
		private string _minigameName = string.Empty;
		private uint _simultaneousPaylineWins;
		private int _winStreak;

		public QuestsConditionsModel () {
			_tournamentRank = new Dictionary<string, uint>();
		}
		
		/// <summary>
		/// Spin flag, slot name, tournament name and win streak are left untouched, so they persist
		/// across awards. Every other field returns to its empty value, with the rank dictionary
		/// set to null rather than emptied.
		/// </summary>
		public void resetModelPostAward() {
			_earnXp = 0l;
			_coinsEarned = 0d;
			_winBig = false;
			_winMega = false;
			_minigameName = string.Empty;
			_simultaneousPaylineWins = 0;
			_tournamentRank = null;

			_collectionComplete = string.Empty;
			_collectionTraded = string.Empty;
		}

		//////////////
		// conditions
		//////////////
		
		// enterSlot
		public void enterSlot(string slotName){
			_slotName = slotName;
		}

		public string slotName {
			get {
				return _slotName;
			}
		}

		// startSpin/endSpin
		public void startSpin() {
			// Only the per-spin results are cleared here. Minigame name, collections and
			// tournament data carry over from earlier spins.
			_spin = true;
			_earnXp = 0l;
			_coinsEarned = 0;
			_winBig = false;
			_winMega = false;
			_simultaneousPaylineWins = 0;
		}
		
		public void endSpin() {
			// This only lowers the flag. The spin's results stay readable until the next startSpin
			// or reset.
			_spin = false;
			
		}
		
		public bool spin {
			get {
				return _spin;
			}
		}
		
		// earnXP
		public long earnXp {
			get {
				return _earnXp;
			}
			set {
				_earnXp = value;
			}
		}
		
		// earnCoins
		public double coinsEarned {
			get {
				return _coinsEarned;
			}
			set {
				_coinsEarned = value;
			}
		}

		// winBig
		public bool winBig {
			get {
				return _winBig;
			}
			set {
				_winBig = value;
			}
		}

		// winMega
		public bool winMega {
			get {
				return _winMega;
			}
			set {
				_winMega = value;
			}
		}

		// enterTournament
		public void enterTournament(string tournamentName) {
			_tournamentName = tournamentName;
		}
		
		public string tournamentName {
			get {
				return _tournamentName;
			}
		}

		// updateTournamentRank
		public void updateTournamentRank(Dictionary<string, uint> tournamentRank) {
			_tournamentRank = tournamentRank;
		}
		
		public Dictionary<string, uint> tournamentRank {
			get {
				return _tournamentRank;
			}
		}

		// redeemCollectibleSetPack
		public string collectionCompleted {
			get {
				return _collectionComplete;
			}
			set {
				_collectionComplete = value;
			}
		}

		// tradeCollectibleSet
		public string collectionTraded {
			get {
				return _collectionTraded;
			}
			set {
				_collectionTraded = value;
			}
		}

		// enterMinigame
		public void enterMinigame(string minigameName) {
			_minigameName = minigameName;
		}
		
		public string minigameName {
			get {
				return _minigameName;
			}
		}
		
		// paylineWins
		public void paylineWinCount(uint paylineWins) {
			_simultaneousPaylineWins = paylineWins;
		}
		
		public uint simultaneousPaylineWins {
			get {
				return _simultaneousPaylineWins;
			}
		}

		// winStreak
		public void updateWinStreak(bool didWinRound) {
			// For example, win, win, loss, win gives 1, 2, 0, 1. Neither startSpin nor
			// resetModelPostAward clears this count.
			if (didWinRound) {
				_winStreak++;
			} else {
				_winStreak = 0;
			}
		}
		
		public int winStreak {
			get {
				return _winStreak;
			}
		}

		public void clearQuests() {}

	}
}
