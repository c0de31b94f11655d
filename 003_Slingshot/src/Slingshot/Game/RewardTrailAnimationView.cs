/*
 * Plays a one-shot reward trail that flies a coin or diamond effect from a world position to the
 * matching top HUD icon, then credits the reward when it lands. setup stores the parameters and
 * picks the asset, and onInitialize resolves the destination. play attaches the element and waits
 * for initialization before playInternal starts the motion. onAnimationDone updates the player
 * model, runs the caller's callback and disposes the view.
 */
using UnityEngine;
using Slingshot.Display;
using DG.Tweening;
using System;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class RewardTrailAnimationView : View
    {
        [Inject]
        public MainViewManager _mainViewManager { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        private const string COIN_TRAIL = "_HUD_CoinTrailFloat";
        private const string DIAMOND_TRAIL = "_HUD_DiamondTrailFloat";

        /// <summary>
        /// Clound Data. To inform where in the cloud the asset is located.
        /// </summary>
        public IAssetReference contentRef;
        private double _rewardAmount;
        private Vector2 _end;
        private Vector2 _start;
        private Action _onCompleteCallback;
        private IDisplayElement _parentElement;
        private RewardTrailAnimType _type;
        /// <summary>
        /// Number of back-to-back flights of the single vfx object before the animation counts as
        /// done.
        /// </summary>
        private int _maxParticleCount = 3;

        [Asset(reference = "contentRef")]
        public override DisplayElement element
        {
            get
            {
                return _element;
            }
            set
            {
                _element = value;
            }
        }

        [Asset(parent = "element", name = "vfx")]
        public IParticleDisplayElement vfx { get; set; }

        [Asset(parent = "element", name = "Burst")]
        public IDisplayElement burst { get; set; }

        public void setup(RewardTrailAnimType type, Vector2 worldPosstart, IDisplayElement parentElement = null, double rewardAmount = 0)
        {
            _type = type;
            _start = worldPosstart;
            _parentElement = parentElement;
            _rewardAmount = rewardAmount;

            // COINS uses the coin trail asset; every other type uses the diamond trail.
            if (type == RewardTrailAnimType.COINS)
            {
                contentRef = new AssetReference("globalHud", COIN_TRAIL, "globalHud");
            }
            else
            {
                contentRef = new AssetReference("globalHud", DIAMOND_TRAIL, "globalHud");
            }

            setup("RewardTrailAnimation");
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            // The destination is the world position of a top HUD icon, read once the view is
            // initialized; any type other than DIAMONDS targets the coin icon.
            switch (_type)
            {
                case RewardTrailAnimType.COINS:
                    _end = _mainViewManager.topHUDView.coinsImage.gameObject.transform.position;
                    break;
                case RewardTrailAnimType.DIAMONDS:
                    _end = _mainViewManager.topHUDView.diamondsImage.gameObject.transform.position;
                    break;
                default:
                    _end = _mainViewManager.topHUDView.coinsImage.gameObject.transform.position;
                    break;
            }
   
        }

        public void play(Action onCompleteCallback = null)
        {
            _onCompleteCallback = onCompleteCallback;

            // With no parent element, the trail is added under the top HUD.
            if (_parentElement != null)
            {
                _parentElement.addChild(element);
            }
            else
            {
                _mainViewManager.topHUDView.element.addChild(element);
            }
            
            callWhenInitialized(playInternal);
        }
       
        private void playInternal(params object[] args)
        {
            // When start and destination coincide there is nothing to fly, so the vfx is hidden
            // and completion waits for the burst animation to end.
            if (_start == _end)
            {
                vfx.visible = false;
                burst.playDisplayState("anim", (IDisplayElement element) => {
                    onAnimationDone();
                });
            }
            else
            {
                // Here the burst plays with no completion handler, because completion comes from
                // the last particle flight.
                burst.playDisplayState("anim");
                startCoinComponentAnimationForParticleIndex();//particleIndex: 0
            }
        }

        private void startCoinComponentAnimationForParticleIndex(int particleIndex = 0)
        {
            // Each flight reuses the same vfx object: it is reset to the start position, then
            // tweened to the end over 0.6 seconds with an InCirc ease.
            GameObject coinobj = (vfx as DisplayElement).gameObject;
            coinobj.SetActive(true);
            coinobj.transform.position = new Vector3(_start.x, _start.y, 0);

            coinobj.transform.DOMove(new Vector3(_end.x, _end.y, 0), 0.6f).SetEase(Ease.InCirc).OnComplete(
                () =>
                {
                    coinobj.SetActive(false);

                    // Each finished flight starts the next one; with _maxParticleCount at 3,
                    // indices 0, 1 and 2 fly and the check at 3 ends the sequence.
                    ++particleIndex;
                    if (particleIndex < _maxParticleCount)
                    {
                        startCoinComponentAnimationForParticleIndex(particleIndex);
                    }
                    else
                    {
                        onAnimationDone();
                    }
                }
            );
        }

        private void onAnimationDone()
        {
            // The reward is added only when the trail arrives, so the HUD totals change at the end
            // of the animation. Diamonds are cast to ulong, which drops any fraction, and other
            // types add nothing.
            switch (_type)
            {
                case RewardTrailAnimType.COINS:
                    _basePlayerModel.coins += _rewardAmount;
                    break;
                case RewardTrailAnimType.DIAMONDS:
                    _basePlayerModel.diamonds += (ulong)_rewardAmount;
                    break;
            }

            if (_onCompleteCallback != null)
            {
                _onCompleteCallback();
            }
            // Disposal comes last, after the callback has run.
            Dispose(false);
        }
    }
}
