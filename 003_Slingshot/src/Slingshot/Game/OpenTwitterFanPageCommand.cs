using System;

namespace Slingshot.Game
{
	using UnityEngine;
	
	using strange.extensions.command.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class OpenTwitterFanPageCommand : EventCommand
	{
    	private const string _twitterPageName = "ExampleSlotsFanPage";
		public OpenTwitterFanPageCommand()
		{
		}
		
		public override void Execute()
		{
			//Track behavior so app can resume properly from this external dependency
			CascadeUtils.backgroundedByApp();
			// The page name is a constant in this class. ViralModel.getFanPageId is not consulted.
			String url = "https://twitter.com/" + _twitterPageName;
			Application.OpenURL(url);
		}
	}
}
