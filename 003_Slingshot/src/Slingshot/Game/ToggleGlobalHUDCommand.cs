/*
 * Shows or hides the global top HUD to match the event data. It does nothing when the HUD is
 * already in the requested state.
 */
using Lanmefen.Util;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class ToggleGlobalHUDCommand : strange.extensions.command.impl.EventCommand
    {

        /// <summary>
        /// Dispatched once a newly created HUD finishes initializing.
        /// </summary>
        public const string TOPHUDVIEW_INITIALIZED = "topHud_Initialized";
        private MainViewManager _mainViewManager;

        public ToggleGlobalHUDCommand( MainViewManager mainViewManager)
        {
            _mainViewManager = mainViewManager;
        }

        public override void Execute()
        {
            // Null data means show. Any other value is unboxed as bool, so a non-bool value throws
            // InvalidCastException.
            bool isShowing = ( evt.data == null ? true : (bool) evt.data);
            TopHUDView currentGlobalTopHUD = _mainViewManager.topHUDView;
            // The HUD counts as showing whenever the main view manager holds a topHUDView.
            bool currentlyShowing = ( currentGlobalTopHUD == null ? false: true );
            if (isShowing == currentlyShowing)
            {
                return;
            }
            else if (isShowing && !currentlyShowing)
            {
                TopHUDView newGlobalTopHUDView = DisplayElementUtils.createView<TopHUDView>();
                newGlobalTopHUDView.setupTopHudView("global_HUD");
                newGlobalTopHUDView.callWhenInitialized(onTopHudviewReady);
                _mainViewManager.addUIView(newGlobalTopHUDView);
                // Sets anchorMin and anchorMax both to (0.5, 1), pinning the HUD to the top centre
                // of its parent.
                newGlobalTopHUDView.gameObject.GetComponent<UnityEngine.RectTransform>().anchorMax =
                    newGlobalTopHUDView.gameObject.GetComponent<UnityEngine.RectTransform>().anchorMin = new UnityEngine.Vector2(0.5f, 1.0f);
            }
            else if (!isShowing && currentlyShowing)
            {
                _mainViewManager.removeUIView(currentGlobalTopHUD);
            }
        }

        void onTopHudviewReady(params object[] args)
        {
            dispatcher.Dispatch(TOPHUDVIEW_INITIALIZED);
        }

    }

}
