/*
 * Chooses which IVideoAdService implementation the injector hands out. With video ads enabled, it
 * drops any existing binding and binds SuperSonicAdService only on Android or iOS, off an
 * emulator, with video ad config present. Otherwise it binds NullVideoAdService, then resolves the
 * singleton and calls register on it. With video ads disabled, it binds NullVideoAdService without
 * resolving or registering it.
 */
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using Lanmefen.Logging;

namespace Slingshot.Game
{
    public class SuperSonicSetupCommand : EventCommand
	{
	    BuildConfigModel _buildConfigModel;
        private IVideoAdService _videoAdService;
    
       
        [Inject]
        public KillSwitchService killSwitchService { get; set; }
        
		public SuperSonicSetupCommand( BuildConfigModel buildConfigModel)
        {
            _buildConfigModel = buildConfigModel;
        }
        
		public override void Execute()
		{
            if( killSwitchService.videoAdsEnabled )
            {
                setupSuperSonicSevice();
            }
            else
            {
                bindNullVideoAdService();
            }
		}

        private void setupSuperSonicSevice()
        {
            // Clears any earlier binding before one of the branches below adds a new one.
            injectionBinder.Unbind<IVideoAdService>();
            if( BuildGlobalProperties.isRunningOnEmulator )
            {
                bindNullVideoAdService();
            }
            else if( ( BuildGlobalProperties.isAndroid || BuildGlobalProperties.isIOS ) && _buildConfigModel.hasVideoAdServiceConfig )
            {
                injectionBinder.Bind<IVideoAdService>().To<SuperSonicAdService>().ToSingleton();
            }
            else
            {
                bindNullVideoAdService();
            }
            // register is called once, on the same singleton instance that later injections of
            // IVideoAdService receive.
            _videoAdService = injectionBinder.GetInstance<IVideoAdService>();
            _videoAdService.register();
        }

        private void bindNullVideoAdService()
        {
            injectionBinder.Bind<IVideoAdService>().To<NullVideoAdService>().ToSingleton();
        }
    }
}
