/*
 * Handles the two buttons of the rate-the-app dialog once its view has initialized. Both buttons
 * close the dialog and dispatch SAVE_USER_RATING_CHANGE to record the choice. The rate button also
 * dispatches OPEN_APP_STORE between those two steps. The listener event strings must equal the
 * ones RateThisAppDialogView passes to setClickEvent.
 */
namespace Slingshot.Game
{
	using System;
	using System.Collections.Generic;
	
	using strange.extensions.dispatcher.api;
	using strange.extensions.dispatcher.eventdispatcher.api;
	using strange.extensions.mediation.impl;
	
	using Slingshot.Core;
	using Slingshot.Display;
	
	public class RateThisAppDialogMediator : EventMediator
	{
		[Inject]
		public RateThisAppDialogView _dialogView { get; set; }
		
		[Inject]
		public AnalyticsService _analyticsService { get; set; }
		
		[Inject]
		public PlayerStatsModel _playerStats { get; set; }
		
		public override void OnRegister()
		{
			base.OnRegister();
			
			this._dialogView.callWhenInitialized(this.onViewReady);
		}
		
		private void onViewReady(params object[] args)
		{
			// The no-thanks button uses the FourStarsButtonPressed string and the rate button the
			// FiveStarsButtonPressed string, matching the view.
			this._dialogView.noThanksButton.addListener("RateThisAppDialogView_FourStarsButtonPressed", this.onNoButtonPressed);
			this._dialogView.rateUsButton.addListener("RateThisAppDialogView_FiveStarsButtonPressed", this.onRateUsButtonPressed);
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			
			this._dialogView.noThanksButton.removeListener("RateThisAppDialogView_FourStarsButtonPressed", this.onNoButtonPressed);
			this._dialogView.rateUsButton.removeListener("RateThisAppDialogView_FiveStarsButtonPressed", this.onRateUsButtonPressed);
		}
		
		private void onCloseButtonPressed(IEvent event_)
		{
			this._dialogView.close();
			
			this.updatePlayerStats(false, true);
			
			List<AnalyticsData> keyValues = new List<AnalyticsData>();
			String action = (this._playerStats.userRating.is_rated == true ? "recurring" : "first");
			keyValues.Add(new AnalyticsData(action, "recurrence"));
			this._analyticsService.submitEventWithAutoParameters("custom_rta_close", new List<string>{"level", "coins", "diamonds", "timestamp"}, keyValues);
		}
		
		private void onNoButtonPressed(IEvent event_)
		{
			this._dialogView.close();
			
			// Records isLiked false and isRated true, so declining still counts as rated.
			this.updatePlayerStats(false, true);
		}
		
		private void onRateUsButtonPressed(IEvent event_)
		{
			this._dialogView.close();
			
			// open app store
			this.dispatcher.Dispatch(ViralEvent.OPEN_APP_STORE);
			
			// Records isLiked true and isRated true, after the store request has been dispatched.
			this.updatePlayerStats(true, true);
		}
		
		private void updatePlayerStats(Boolean isLiked, Boolean isRated)
		{
			// Packs both flags under the keys isLiked and isRated. The event does not bubble and
			// is dispatched with SAVE_USER_RATING_CHANGE as both its type and its dispatch key.
			Dictionary<String, System.Object> data = new Dictionary<String, System.Object>{{"isLiked", isLiked}, {"isRated", isRated}};
			ViralEvent event_ = new ViralEvent(ViralEvent.SAVE_USER_RATING_CHANGE, false, data);
			this.dispatcher.Dispatch(ViralEvent.SAVE_USER_RATING_CHANGE, event_);
		}
	}
}
