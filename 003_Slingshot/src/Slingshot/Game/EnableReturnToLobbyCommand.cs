/*
 * Copies the event's EnableReturnToLobbyData into OptionsModel, which the options dialog later
 * reads to enable its return button and to choose the suite it navigates to.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;
using Slingshot.Core;
using Slingshot.Audio;

namespace Slingshot.Game
{
	internal class EnableReturnToLobbyCommand : EventCommand
	{
		[Inject]
		public OptionsModel _model{ get; set; }
		
		private Dictionary<string, object> _data;
		
		public override void Execute()
		{
			EnableReturnToLobbyData data = evt.data as EnableReturnToLobbyData;
			_model.returnToLobbyButtonEnabled = data.isEnabled;
			// A null or empty suite keeps the previous id.
			if (!string.IsNullOrEmpty(data.currentSuite))
			{
				_model.currentSuiteId = data.currentSuite;
			}
		}
	}
}
