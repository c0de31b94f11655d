/*
 * Drives the Google options dialog: after the view initializes, it listens for close and
 * achievements clicks. While the kill switch service reports quests enabled, it also shows,
 * enables and listens on the quests button, which the view starts hidden. Achievements and quests
 * clicks dispatch their context events and then close the dialog.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using Slingshot.GoogleServices;

namespace Slingshot.Game
{
	internal class GoogleOptionsDialogMediator : EventMediator
	{
		[Inject] public GoogleOptionsDialogView _view { get; set; }
		
		[Inject] public KillSwitchService _killSwitchService { get; set; }
		
		public override void OnRegister()
		{
			base.OnRegister();
			
			_view.callWhenInitialized(setupComponentsAndDispatch, null);
		}
		
		private void setupComponentsAndDispatch(object[] args)
		{
			_view.addListener(GoogleOptionsDialogView.CLOSE_BUTTON_HIT, onCloseBtn);
			_view.addListener(GoogleOptionsDialogView.ACHIEVEMENTS_BUTTON_HIT, onAchievementsBtn);
			
			if (_killSwitchService.questsEnabled)
			{
				_view.addListener(GoogleOptionsDialogView.QUESTS_BUTTON_HIT, onQuestsBtn);
				_view.questsBtn.enabled = true;
				_view.questsBtn.show();
			}
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			_view.removeListener(GoogleOptionsDialogView.CLOSE_BUTTON_HIT, onCloseBtn);
			_view.removeListener(GoogleOptionsDialogView.ACHIEVEMENTS_BUTTON_HIT, onAchievementsBtn);
			
			// Mirrors the condition in setupComponentsAndDispatch so the quests listener is
			// removed only when it was added.
			if (_killSwitchService.questsEnabled)
			{
				_view.removeListener(GoogleOptionsDialogView.QUESTS_BUTTON_HIT, onQuestsBtn);
			}
		}
		
		private void onCloseBtn(IEvent e)
		{
			_view.close();
		}
		
		private void onAchievementsBtn(IEvent e)
		{
			dispatcher.Dispatch("GoogleContextEvent_SHOW_ACHIEVEMENTS", new GoogleGamesContextEvent("GoogleContextEvent_SHOW_ACHIEVEMENTS", null));
			_view.close();
		}
		
		private void onQuestsBtn(IEvent e)
		{
			// Rechecked at click time; the dialog closes whether or not the quest UI event is
			// sent.
			if (_killSwitchService.questsEnabled)
			{	
				dispatcher.Dispatch("QuestEvent_OPEN_QUEST_UI", new QuestEvent("QuestEvent_OPEN_QUEST_UI", null));
			}
			_view.close();
		}
	}
}
