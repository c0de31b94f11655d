using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Rest;
using Slingshot.Assets;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using Lanmefen.Util;

namespace Slingshot.Game
{
    /// <summary>
    /// LoadingScreenContentMediator is the Mediator of LoadingScreenContentView.
    /// 
    /// This mediator listens to various events and update the loading screen accordingly.
    /// 
    /// - Dispatch "LoadingScreenContentView_Initialised" when its view is loaded and the animation starts to play.
    /// </summary>
    public class LoadingScreenContentMediator : EventMediator
    {
		/// <summary>
		/// Shows the loading view's coin animation once the view's assets are initialised, and
		/// announces that the view is ready.
		/// </summary>
		[Inject]
        public LoadingScreenContentView _view { get; set; }

        public override void OnRegister()
        {
            _view.callWhenInitialized(OnViewReady);
        }

        public void OnViewReady(object[] event_)
        {
            // The literal must match LoadingScreenContentView.LOADINGSCREENLOADED_EVT.
            dispatcher.Dispatch("LoadingScreenContentView_Initialised");
            _view.coinSpin.visible = true;
        }
    }
}
