/*
 * On resume, when MTXService was injected, refreshes the platform's available catalog items and
 * then has the service cache the product catalog.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class MTXResumeCommand : EventCommand
	{
		public MTXResumeCommand()
		{
		}

		[Inject]
		public MTXService _mtxService { get; set; }

		override public void Execute()
		{
            if(_mtxService != null) 
			{
                NimbleBridge_MTX.GetComponent().RefreshAvailableCatalogItems();
                _mtxService.cacheProductCatalog();
			}
		}
	}
}
