using System.Collections.Generic;
using calvetra.cascade.save.change;
using calvetra.cascade.award;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Grants the one-time incentivized linking award in coins, records it as a login award change,
	/// and adds it to the local coin total.
	/// </summary>
	public class ApplyIncentivizedLoginRewardCommand : LoginCommandBase
	{
		public ApplyIncentivizedLoginRewardCommand(Slingshot.Save.SaveDeltaHelper saveDeltaHelper, BasePlayerModel basePlayerModel)
		{
			_saveDeltaHelper = saveDeltaHelper;
			_basePlayerModel = basePlayerModel;
		}
		
		public override void Execute()
		{
			double _amount = (double)loginEndpointModel.incentivizedConnectConfig.award.delta;
		
			List<Award> _awardList = new List<Award>();
			Award _awardCoins = new Award();
			_awardCoins.name = "COINS";
			// The validated value is what is saved. The local model below adds the raw amount, so
			// the two can differ if validation changes it.
			double _awardCoinsValue = CurrencyVerifier.ValidateCurrencyDelta(_amount, 0, CurrencyType.COINS);
			_awardCoins.value = _awardCoinsValue.ToString();
			_awardList.Add(_awardCoins);
		
			_saveDeltaHelper.beginAwardUserChange(AwardContextType.INCENTIVIZED_FB_CONNECT, _awardList);
			// Order matters: begin the change, batch it, then flush it to save.
			_saveDeltaHelper.batchChange();
			_saveDeltaHelper.flush();

            // the back end will handle this as well, but it is also updated here so that the client doesn't
            // need to make an additional request to get updated values
            _basePlayerModel.coins += _amount;
		}

		private Slingshot.Save.SaveDeltaHelper _saveDeltaHelper;
		private BasePlayerModel _basePlayerModel;
	}
}
