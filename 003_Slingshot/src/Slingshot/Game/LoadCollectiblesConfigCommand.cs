/*
 * Loads the collectibles gameplay and UI configs and hands each one to its injected model. Execute
 * only issues both requests. Each model is filled when its ConfigService callback runs, and
 * nothing here orders the two callbacks.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class LoadCollectiblesConfigCommand : EventCommand
	{
		private const string COLLECTIBLES_CONFIG = "collectibles_config";
		private const string COLLECTIBLES_UI_CONFIG = "collectibles_ui_config";

		public LoadCollectiblesConfigCommand()
		{
		}

		[Inject]
		public CollectiblesConfigModel collectiblesModel
		{
			set;
			get;
		}

		[Inject]
		public CollectiblesUIConfigModel collectiblesUiModel
		{
			set;
			get;
		}

		[Inject]
		public ConfigService configService
		{
			set;
			get;
		}

		public override void Execute()
		{
			configService.getConfig(COLLECTIBLES_CONFIG, typeof(calvetra.cascade.proto.CollectiblesConfig), onConfigSuccess);
			configService.getConfig(COLLECTIBLES_UI_CONFIG, typeof(calvetra.cascade.proto.CollectiblesUIConfig), onUiConfigSuccess);
		}

		private void onConfigSuccess(IEvent evt)
		{
			// The event data is expected to be a ConfigRequestState whose returnData is the
			// requested proto type. initWithConfig receives whatever the cast yields.
			calvetra.cascade.proto.CollectiblesConfig collectiblesConfig = (evt.data as ConfigRequestState).returnData as calvetra.cascade.proto.CollectiblesConfig;
			collectiblesModel.initWithConfig(collectiblesConfig);
		}

		private void onUiConfigSuccess(IEvent evt)
		{
			calvetra.cascade.proto.CollectiblesUIConfig collectiblesUiConfig = (evt.data as ConfigRequestState).returnData as calvetra.cascade.proto.CollectiblesUIConfig;
			collectiblesUiModel.initFromConfig(collectiblesUiConfig);
		}
	}
}
