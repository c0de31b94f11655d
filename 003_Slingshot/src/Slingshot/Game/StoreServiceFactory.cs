/*
 * Reports whether the build is iOS, using the global build flag.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	class StoreServiceFactory
	{

		public StoreServiceFactory ()
		{
		}

		public bool isIOS()
		{
			return BuildGlobalProperties.isIOS;
		}

		public IStoreService createStoreService()
		{
			return null;
		}
	}
}
