/*
 * A StrangeIoC event command whose constructor receives the quests manager and stores it in a
 * private field. Its Execute override contains no statements, so running it changes no state.
 */
using UnityEngine;

// Core.
using Slingshot.Core;

// Irys Requests.
using Slingshot.Rest;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

// Analytics


namespace Slingshot.Game
{
	public class EvaluateQuestProgressCommand : EventCommand
	{
		private QuestsManager _questsManager;

		public EvaluateQuestProgressCommand(QuestsManager questsManager)
		{
			_questsManager = questsManager;
		}

		public override void Execute()
		{
		}
	}
}
