/*
 * Holds the state of a sequence of gamble picks: the win being risked, the doubled and quadrupled
 * amounts offered for the two pick types, and the coin change each pick causes. Call initMode with
 * the starting win and selectBucket to choose a config bucket. Then call updateCurrentBalance and
 * addPick once per pick. getServerData packages the recorded picks and the latest coin change as a
 * coins award.
 */
using System.Collections.Generic;
using Lanmefen.Logging;
using calvetra.cascade.proto;
using calvetra.cascade.award;

namespace Slingshot.Game
{
	public class GambleModel
	{
		private GambleConfig _config;

		private double _initialWinAmount;
		private double _visualCoinsWin;
		private double _actualCoinsBalance;
		private double _accumulatedCoinsBalance;
		private double _lastVisualCoinsWin;
		private double _pick2CoinAmount;
		private double _pick4CoinAmount;
		
		private BucketConfig _selectedBucket;
		
		private Dictionary<string,object> _gameInfo;
		private List<GamblePick> _picks;
		
		public GambleModel() 
		{
			_picks = new List<GamblePick>();
		}
		

		public GambleConfig config
		{
			get
			{ 
				return _config;
			}
			set
			{
				_config = value;
			}
		}
		
		public void resetPicks()
		{
			_picks.Clear();
			_actualCoinsBalance = 0;
		}
				
		public double visualCoinsWin
		{
			get
			{ 
				return _visualCoinsWin;
			}
			// Each assignment recomputes both offers. For example, 50 gives 100 and 200; after a
			// PICK_2 win the win is 100 and the offers become 200 and 400.
			set
			{
				_visualCoinsWin = value;
				
				// calculate pick2 and pick4 amounts
				_pick2CoinAmount = value * 2;
				_pick4CoinAmount = value * 4;
			}
		}
		
		public void initMode(double winAmount)
		{
			_initialWinAmount = winAmount;			
			visualCoinsWin = winAmount;	
			
			// The pick list is replaced, not cleared. _lastVisualCoinsWin starts at the initial
			// win so that the first pick's change is measured from it.
			_picks = new List<GamblePick>();

			_actualCoinsBalance = 0.0;
			_accumulatedCoinsBalance = _actualCoinsBalance;
			_lastVisualCoinsWin = _initialWinAmount;
		}

		public void selectBucket(double totalCoins)
		{			
			// The win as a percentage of totalCoins; for example, 50 of 1000 gives 5. The first
			// bucket with min < ratio <= max is chosen. If none matches, the error is logged and
			// the earlier selection stays.
			double betRatio = _visualCoinsWin / totalCoins * 100;

			for(int i = 0; i < _config.buckets.Count; ++i)
			{
				BucketConfig bc = _config.buckets[i];
				if(bc.min < betRatio && bc.max >= betRatio) 
				{
					_selectedBucket = bc;
					return;
				}
			}
			Logger.LogError(LogGroups.Gameplay, "Could not find a valid bucket for ratio " + betRatio.ToString());
		}
		
		public BucketConfig selectedBucket
		{
			get
			{
				return _selectedBucket;		
			}
		}

		public void updateCurrentBalance(bool isWin, GambleType pickType)
		{
			// A win with a pick type other than PICK_2 or PICK_4 leaves visualCoinsWin unchanged,
			// so its change is 0.
			if(isWin)
			{
				if(pickType == GambleType.PICK_2)
				{
					visualCoinsWin = _pick2CoinAmount;
				}
				if(pickType == GambleType.PICK_4)
				{
					visualCoinsWin = _pick4CoinAmount;
				}
			}
			else
			{
				visualCoinsWin = 0;
			}
			
			// The change is the new visual win minus the previous one, passed through
			// CurrencyVerifier. For example, 50 to 100 gives +50, and losing at 100 gives -100.
			_actualCoinsBalance = CurrencyVerifier.ValidateCurrencyDelta(_visualCoinsWin - _lastVisualCoinsWin, 0, 1);
			_accumulatedCoinsBalance += _actualCoinsBalance;
			
			_lastVisualCoinsWin = _visualCoinsWin;
		}
		
		public double pick2CoinAmount
		{
			get
			{
				return _pick2CoinAmount;
			}
		}
		
		public double pick4CoinAmount
		{
			get
			{
				return _pick4CoinAmount;
			}
		}
		
		public Dictionary<string, object> gameInfo {
			get {
				return this._gameInfo;
			}
			set {
				// Stores a shallow copy, so later edits to the caller's dictionary are not seen
				// here.
				this._gameInfo = new Dictionary<string, object>(value);
			}
		}

		public GambleResult getServerData()
		{
			Award awardCoins = new Award();
			awardCoins.name = "coins";
			// Only the change from the latest updateCurrentBalance call is sent, not the
			// accumulated balance.
			awardCoins.value = actualCoinsBalance.ToString();
				
			GambleResult gData = new GambleResult();
			gData.picks.Clear();
			gData.picks.AddRange(_picks);
			gData.award = awardCoins;
			
			return gData;
		}
		
		public void addPick(GambleType pickType, uint value)
		{
			GamblePick pick = new GamblePick();
			pick.type = pickType;
			pick.val = value;
			_picks.Add(pick);
		}

		public double actualCoinsBalance
		{
			get
			{
				return _actualCoinsBalance;
			}
	    }
		
		public double accumulatedCoinsBalance
		{
			get
			{ 
				return _accumulatedCoinsBalance;
			}
		}
		
		public double initialWinAmount
		{
			get
			{ 
				return _initialWinAmount;
			}
		}
	}
}
