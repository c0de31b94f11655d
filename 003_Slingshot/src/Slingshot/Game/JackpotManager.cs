using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	/// <summary>
	/// Keeps the jackpot state of the current slot, the final prize pool, and one ticker per jackpot
	/// id; tickers are fed from JackpotsModel whenever the server sends jackpot updates.
	/// </summary>
	public class JackpotManager
	{
		/// <summary>
		/// Symbol combos whose id contains this name are the jackpot combos; set to the active
		/// jackpot's name when a jackpot slot is entered.
		/// </summary>
		public static string JACKPOT_COMBO_NAME = "jackpot";
		public static bool IsAJackpotPopupShowing = false;
		public static string LastBetSelectionScreenJackpotId = "";
		public static string LastEndScreenJackpotId = "";

		private JackpotStates _currentJackpotState = JackpotStates.NONE;
		private List<JackpotTicker> _tickers = new List<JackpotTicker>();
		private MachineModeModel _machineModeModel;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public JackpotsModel _jackpotsModel { get; set; }

		public ulong FinalJackpotPrizePool { get; set; }

		public bool jackpotEndAckSentToServer { get; set; }

		public JackpotStates CurrentJackpotState
		{
			get { return _currentJackpotState; }
		}

		public void setCurrentJackpotState(JackpotStates state)
		{
			_currentJackpotState = state;
		}

		public void setMachineModeModel(MachineModeModel model)
		{
			_machineModeModel = model;
		}

		/// <summary>
		/// Reel stops showing one of the slot's jackpot combos (picked at random when there are
		/// several); empty when the slot has none.
		/// </summary>
		public BetterList<uint> getReelPositionsForJackpot()
		{
			return new SlotCombinationHelper(_machineModeModel).getReelPositionsForSpecificCombination(JACKPOT_COMBO_NAME);
		}

		/// <summary>
		/// Returns the ticker already kept for the id, so every view of one jackpot shows the same
		/// running value; otherwise creates and keeps a new one.
		/// </summary>
		public JackpotTicker CreateJackpotTicker(string jackpotId)
		{
			JackpotTicker ticker = GetJackpotTickerByJackpotId(jackpotId);
			if (ticker == null)
			{
				ticker = new JackpotTicker(this);
				ticker.jackpotID = jackpotId;
				_tickers.Add(ticker);
			}
			return ticker;
		}

		public JackpotTicker GetJackpotTickerByJackpotId(string jackpotId)
		{
			return _tickers.Find(t => t.jackpotID == jackpotId);
		}

		public void clearTickerByJackpotId(string jackpotId)
		{
			_tickers.RemoveAll(t => t.jackpotID == jackpotId);
		}

		public List<JackpotTicker> GetTickersList()
		{
			return _tickers;
		}

		public void addEventListeners()
		{
			dispatcher.AddListener(JackpotsContextEvent.UPDATE_RECEIVED, onJackpotsUpdated);
			dispatcher.AddListener(JackpotsContextEvent.DEBUG_SUPPRESS_JACKPOT_COMBINATION, onDebugSuppress);
			dispatcher.AddListener(JackpotsContextEvent.DEBUG_FORCE_JACKPOT_COMBINATION, onDebugForce);
		}

		/// <summary>
		/// Gives each ticker the new pool size and rate of its active jackpot; tickers of jackpots
		/// no longer active keep their last values.
		/// </summary>
		private void onJackpotsUpdated()
		{
			foreach (JackpotTicker ticker in _tickers)
			{
				calvetra.cascade.jackpot.Jackpots.Jackpot jackpot = _jackpotsModel.getActiveJackpotModelByJackpotId(ticker.jackpotID);
				if (jackpot != null)
				{
					ticker.ActualPrizePoolValue = jackpot.poolSize;
					ticker.RateOfIncrement = jackpot.minTickerIncrementRate;
				}
			}
		}

		private void onDebugSuppress()
		{
			setCurrentJackpotState(JackpotStates.IGNORING_JACKPOT_COMBINATION);
		}

		private void onDebugForce()
		{
			setCurrentJackpotState(JackpotStates.FORCE_JACKPOT_COMBINATION);
		}
	}
}
