/*
 * Asks the MTX service to ready its catalog with true, then dispatches onSaleRefreshStoreFlags.
 */
using strange.extensions.command.impl;

namespace Slingshot.Game
{
	class RefreshStoreCommand : EventCommand
	{
		[Inject]
		public MTXService _mtxService { get; set; }

		public override void Execute()
		{
			_mtxService.readyCatalog(true);

			dispatcher.Dispatch("onSaleRefreshStoreFlags");
		}
	}
}
