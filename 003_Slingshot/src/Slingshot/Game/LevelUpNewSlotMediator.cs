/*
 * Mediator for the new-slot dialog that turns its button events into application events. It
 * registers its listeners in the view's initialization callback. When the user is not logged in to
 * Facebook, it puts the connect key on the share button. Close shuts the dialog and asks slot
 * icons to refresh, and play shuts it and dispatches a slot selection. Share either opens a feed
 * post or starts the Facebook login flow. The first time the dialog opens in front, it triggers
 * the slot's unlock achievement.
 */
using System;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Social;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Slingshot.Game
{
	public class LevelUpNewSlotMediator : EventMediator
	{
		[Inject]
		public LevelUpNewSlotDialogView _view { get; set; }

		[Inject]
		public IFacebookService _facebookService { get; set; }

		public override void OnRegister()
		{
			base.OnRegister();

			_view.callWhenInitialized(onViewReady);
		}
		
		private void onViewReady(params object[] args)
		{
			_view.btnClose.addListener(LevelUpNewSlotDialogViewEvents.CLOSE, onClose);
			_view.playBtn.addListener(LevelUpNewSlotDialogViewEvents.PLAY, onPlay);
			_view.shareBtn.addListener(LevelUpNewSlotDialogViewEvents.SHARE, onShare);

			if (!_facebookService.isLoggedIn)
			{
				_view.shareBtn.labelText = "facebook_button_connect";
			}

			_view.addListener("Dialog_OpenedInFront", onDialogOpened);
		}
		
		private void onDialogOpened(IEvent dataEvent)
		{
			// The listener removes itself first, so the "<slotId>_unlock" achievement is
			// dispatched once per mediator, for example "abc_unlock" for slot "abc".
			_view.removeListener("Dialog_OpenedInFront", onDialogOpened);
			dispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", AchievementsContextEvent.triggerAchievementEvent(_view.slotId+"_unlock"));
		}

		private void onClose(IEvent dataEvent)
		{
			closeView();
			
			dispatcher.Dispatch("SlotIconView_OnSlotStateChanged");
		}
		
		private void onPlay(IEvent dataEvent)
		{
			closeView();
			
			Dictionary<string, object> eventData = dataEvent.data as Dictionary<string, object>;
			Dictionary<string, object> tempData = new Dictionary<string, object>();
			// The destination falls back to null when the click data has no slotId.
			tempData.Add("destination", (eventData.ContainsKey("slotId")) ? eventData["slotId"] : null);
			tempData.Add("context", "from_dialog_to_base_mode");	//This differentiates the reason that this event is being called - useful in a shared mediator
			dispatcher.Dispatch("LobbyEvents_SelectedSlot", new DataEvent("LobbyEvents_SelectedSlot", false, tempData));
			
			dispatcher.Dispatch(LevelUpNewSlotDialogViewEvents.PLAY_PRESSED);
		}
		
		private void onShare(IEvent dataEvent)
		{
			if (_facebookService.isLoggedIn)
			{
				Dictionary<string, object> eventData = dataEvent.data as Dictionary<string, object>;
				Dictionary<string, object> tempData = new Dictionary<string, object>();
				tempData.Add("slotId", (eventData.ContainsKey("slotId")) ? eventData["slotId"] : null);
				tempData.Add("onComplete", new Action<bool>((value)=>{onFBDialogComplete(value);}));
				
				dispatcher.Dispatch("FacebookEvents_ShowNewSlotFacebookFeedPostDialogCommand", new DataEvent("FacebookEvents_ShowNewSlotFacebookFeedPostDialogCommand", false, tempData));
				// The button stays disabled until onFBDialogComplete reports a failure; a
				// successful post leaves it disabled.
				_view.shareBtn.enabled = false;
			}
			else
			{
				
				Dictionary<string,object> newParams = new Dictionary<string, object>();
				newParams["isIncentivized"] = false;
				dispatcher.Dispatch("LoginEvent_StartLoginFlow", new LoginEvent("LoginEvent_StartLoginFlow", LoginEndpointType.FACEBOOK, newParams));
				// Nothing in this mediator re-enables the button after the login flow has started.
				_view.shareBtn.enabled = false;
			}
		}
		
		private void onFBDialogComplete(bool success)
		{
			if (!success)
			{
				_view.shareBtn.enabled = true;
			}
		}
		
		private void closeView()
		{
			_view.close();
		}
	}
}
