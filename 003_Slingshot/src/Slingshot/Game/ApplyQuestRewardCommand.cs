/*
 * A StrangeIoC event command that is built with the quests manager and the main view manager and
 * keeps both in private fields. Its Execute override contains no statements.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class ApplyQuestRewardCommand : EventCommand
	{
		private QuestsManager _questsManager;
		private MainViewManager _mainViewManager;

		public ApplyQuestRewardCommand(QuestsManager questsManager, MainViewManager mainViewManager)
		{
			_questsManager = questsManager;
			_mainViewManager = mainViewManager;
		}
		
		public override void Execute()
		{
		}
	}
}
