/*
 * Mediates the hurry-up dialog and turns the player's choice into dispatched events. Once the view
 * reports it is initialized, it wires the accept and decline buttons and shows the diamond cost
 * and award for the player's XP level. Accepting with enough diamonds closes the dialog and
 * dispatches the hurry and closed events; with too few diamonds it opens the store on its diamonds
 * tab. Declining may first raise a video ad confirmation, then closes the dialog. The decline
 * handler is also registered on the dispatcher, so both OnRemove and the decline path remove it.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Social;
using Slingshot.Display;
using Slingshot.Save;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class HurryUpMediator : EventMediator
	{
		#region | Injections

		[Inject]
		public SaveDeltaHelper _saveHelper {get; set;}

		[Inject]
		public BasePlayerModel _playerModel {get; set;}

		[Inject]
		public PlayerStatsModel _playerStatsModel {get; set;}

		[Inject]
		public HurryUpDialogView _hurryUpView {get; set;}

		[Inject]
		public CollectionsModel _collectionsModel {get; set;}

		[Inject]
		public VideoRewardsModel videoRewardsModel{get; set;}

		[Inject]
		public MTXService mtxService{get;set;}

		#endregion

		public HurryUpMediator()
		{
		}

		#region | Startup

		public override void OnRegister()
		{
			base.OnRegister();

			// Setup is deferred to OnViewReady rather than done here, so the view's buttons are
			// touched only after it reports itself initialized.
			_hurryUpView.callWhenInitialized(OnViewReady);
			
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("upsellDeclineButtonHit", declineButtonPressed);
			base.OnRemove();
		}
		#endregion
		
		#region | Room List Logic
		private void OnViewReady(params object[] args)
		{
			_hurryUpView.acceptBtn.addListener("upsellAcceptButtonHit", acceptButtonPressed);
			_hurryUpView.declineBtn.addListener("upsellDeclineButtonHit", declineButtonPressed);
			dispatcher.AddListener("upsellDeclineButtonHit", declineButtonPressed);
			_hurryUpView.setHurryUpCost((int)_collectionsModel.queryAutoFinishAmount((int)_playerStatsModel.xp.level));
			// The bonus is cast to int before dividing, so integer division drops the remainder,
			// e.g. 2550 gives 25.
			_hurryUpView.setAwardAmt((int)_collectionsModel.queryMinorBonus((int)_playerStatsModel.xp.level) / 100);
		}

		private void acceptButtonPressed(IEvent e)
		{
			float cost = _collectionsModel.queryAutoFinishAmount((int)_playerStatsModel.xp.level);
			// The cost is looked up again at press time from the current XP level rather than
			// taken from the amount shown.
			if (_playerModel.diamonds >= cost)
			{
				_hurryUpView.close();
				dispatcher.Dispatch("CollectionsHudButtonView_hurryMinorBonus");
				dispatcher.Dispatch("CollectionsHudButtonView_hurryUpDialogClosed");
			}
			else
			{
				openStore (StoreModel.storeCategories.diamonds);
			}
		}

		private void openStore(StoreModel.storeCategories tab)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("tab",tab);
			dispatcher.Dispatch("StoreEvents_showStore", new DataEvent("StoreEvents_showStore", false, data));
		}

		private void declineButtonPressed(IEvent e)
		{
			if (mtxService.canShowVideoAds) 
			{
				showVideoAdsOnClose();
			}
			if(_hurryUpView != null)
			{
				_hurryUpView.close();
				dispatcher.Dispatch("CollectionsHudButtonView_hurryUpDialogClosed");
				// Dropping the listener here stops later upsellDeclineButtonHit dispatches from
				// closing the dialog again.
				dispatcher.RemoveListener("upsellDeclineButtonHit", declineButtonPressed);
			}
		}

		private void showVideoAdsOnClose()
		{
			videoRewardsModel.setVideoRewardAmount(mtxService.videoRewardAmount);
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("videoRewardAmount",videoRewardsModel.videoRewardAmount.ToString());
			data.Add("videoAdConfirmPath",VideoAdEvents.VideoAdConfirmationPath.MSAFE_TO_VIDEO_AD);
			dispatcher.Dispatch("VideoAdConfirmationPopupEvent",new DataEvent("VideoAdConfirmationPopupEvent",false,data));
		}
		#endregion
	}
}
