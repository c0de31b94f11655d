/*
 * Flies a symbol's chance-pack child to the top HUD's collectibles button when the last winning
 * symbol plays, then brings it back. playLastSymbolWinAnimation works out the pack's start offset
 * in the button's space once, caches it, and plays the pack's "intro". onIntroComplete moves the
 * pack under the button and tweens it to the button's origin. onAnimationComplete plays a sound
 * and "outro", and afterOutroPlayed hides the pack and returns it under this view at the position
 * saved in initialize. initialize must run first so the intro and outro states exist and the home
 * position is stored.
 */
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace Slingshot.Game
{
    public class CollectibleSymbolView : SymbolView
    {
        /// <summary>
        /// Set from the top HUD on the first successful offset calculation; while it is null, the
        /// pack never plays.
        /// </summary>
        private IDisplayElement _collectiblesButton;
        private Vector3 _targetPosition;
        private Vector3 _initialPosition;
        private Vector2 _chancePackOrigPos;
        /// <summary>
        /// Makes the offset calculation run only once; it stays false while any HUD reference is
        /// missing, so the calculation is retried on the next call.
        /// </summary>
        private bool collectiblesInvTransCalculated = false;

        [Asset(reference = "elementDisplayReference")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        [Asset(parent = "element", name = "componentChancePack", optional = "true")]
        public IDisplayElement componentChancePack { get; set; }

        public override void setupSymbolView(string symbolLibrary, string gameLibrary, string symbolId, bool animated = false, bool showFrame = false)
        {
            base.setupSymbolView(symbolLibrary, gameLibrary, symbolId, animated, showFrame);

        }

        public override void initialize()
        {
            base.initialize();

            // The pack is optional in the asset; without it nothing is set up here and
            // playLastSymbolWinAnimation does nothing.
            if (componentChancePack != null)
            {
                componentChancePack.setUpDisplayState("intro");
                componentChancePack.setUpDisplayState("outro");
                // get a reference of original position for the chance pack object
                _chancePackOrigPos = componentChancePack.position;
            }
        }

        public void playLastSymbolWinAnimation(MainViewManager mainViewManager)
        {
            if (componentChancePack != null && mainViewManager != null)
            {
                if (!collectiblesInvTransCalculated)
                {

                    TopHUDView topHUD = mainViewManager.topHUDView;

                    // Example: a 1920x1080 parent gives the centre (960, 540); a button at (100,
                    // -50) moves that to (1060, 490); a symbol parent at (400, 300) then gives a
                    // start offset of (-660, -190).
                    if (topHUD != null && topHUD.collectiblesBtn != null && topHUD.parentView != null)
                    {
                        _collectiblesButton = topHUD.collectiblesBtn.element;
                        float parentWidth = topHUD.parentView.element.width;
                        float parentHeight = topHUD.parentView.element.height;

                        // getting the screen center coords
                        Vector2 coords1 = new Vector2(parentWidth * 0.5f, parentHeight * 0.5f);

                        // the top hud and container object are different so do a translation
                        Vector2 translatedWinPackCoords = new Vector2(coords1.x + _collectiblesButton.x, coords1.y + _collectiblesButton.y);
                        Vector2 symView = this.element.parent.position;

                        Vector2 target = symView - translatedWinPackCoords;
                        _initialPosition = target;
                        collectiblesInvTransCalculated = true;
                    }
                }
                // Plays only once a button reference exists, so a failed first calculation simply
                // skips the animation.
                if (_collectiblesButton != null)
                {
                    componentChancePack.visible = true;
                    componentChancePack.playDisplayState("intro", onIntroComplete);
                }
            }

        }
        /// <summary>
        /// The move to the HUD runs only if the pack has an "anim" display state; otherwise the
        /// pack stays where its intro left it, with no sound or outro.
        /// </summary>
        private void onIntroComplete(IDisplayElement target)
        {
            if (hasDisplayState(componentChancePack, "anim"))
            {

                if (_collectiblesButton != null)
                {
                    _collectiblesButton.addChild(componentChancePack);
                    // The pack starts at the cached offset inside the button and tweens to local
                    // zero, the button's origin, over 0.5 seconds with a sine ease.
                    componentChancePack.position = _initialPosition;

                    ((DisplayElement)componentChancePack).displayObject.transform.DOLocalMove(Vector3.zero, 0.5f, false).SetEase(Ease.InOutSine).OnComplete(onAnimationComplete);
                }
            }
        }

        /// <summary>
        /// Undoes the reparenting so the next play starts from the same place.
        /// </summary>
        private void afterOutroPlayed(IDisplayElement target)
        {
            componentChancePack.visible = false;
            element.addChild(componentChancePack);
            componentChancePack.position = _chancePackOrigPos;
        }

        public void onAnimationComplete()
        {
            playSFX("collectibles_chance_pack_to_hud", "collectibles");
            componentChancePack.playDisplayState("outro", afterOutroPlayed);
        }
    }
}
