/*
 * Shows one leaderboard row in the tournaments HUD: rank, points, rank badge, profile picture,
 * highlight sheen, coin roll-up and a loading spinner. Asset attributes bind each member to a
 * named child element, and onInitialize zeroes the counters and prepares the animations. A picture
 * comes either from an IProfilePicLoader, whose ready signal places the loaded image at the size
 * of the no-picture bitmap, or from a named anonymous asset. _loader records which loader the row
 * listens to, so switching drops the old listener.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using Slingshot.Social;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
    public class TournamentsHUDPlayerInfoView : UILayoutEntry
    {
        /// <summary>
        /// Null while the row shows an anonymous picture.
        /// </summary>
        private IProfilePicLoader _loader;

        private static float LEADERBOARD_ANIMATION_HALF_DURATION = 0.1f;

        private BigNumberFormatter _bigNumberFormatter;

        public TournamentsHUDPlayerInfoView() { }

        [Asset(library = "tournamentsHud", name = "_Components_Component_PlayerInfo", pack = "tournamentsHud")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        [Asset(parent = "element", name = "rankMessage")]
        public IDisplayElement rankMessage { get; set; }

        [Asset(parent = "rankMessage", name = "tournRankMessage")]
        public TextView tournRankMessage { get; set; }

        [Asset(parent = "element", name = "rankAmount")]
        public TextMeterView txtRankAmount { get; set; }

        [Asset(parent = "element", name = "rankIndicator")]
        public AnchorView rankIndicator { get; set; }

        [Asset(parent = "element", name = "anchorFriend")]
        public AnchorView pic { get; set; }

        [Asset(parent = "element", name = "componentPoints")]
        public IDisplayElement pointsContainer { get; set; }

        [Asset(parent = "pointsContainer", name = "txt_pointsAmount")]
        public TextMeterView txtPointsAmount { get; set; }

        [Asset(parent = "pointsContainer", name = "playerIndicator")]
        public IDisplayElement playerIndicator { get; set; }

        [Asset(parent = "playerIndicator", name = "backer")]
        public IAnimatedDisplayElement playerIndicatorBacker { get; set; }

        [Asset(parent = "element", name = "updateSheen")]
        public IDisplayElement updateSheen { get; set; }

        [Asset(parent = "element", name = "anchorPointEffect")]
        public IDisplayElement anchorPointEffect { get; set; }

        [Asset(parent = "element", name = "anchorSpinner")]
        public AnchorView anchorSpinner { get; set; }

        [Asset(parent = "element", name = "_Bitmaps_noPic")]
        public ImageElement bitmapNoPic { get; set; }

        [Asset(library = "globalHud", name = "_Components_ComponentLoadSpinner", pack = "globalHud", manualAddChild = "true")]
        public IDisplayElement loadingSpinner {get; set;}

        public void setupTournamentsHUDPlayerInfoView(string name = null)
        {
            base.setup(name);
        }
        
        protected override void onInitialize()
        {
            base.onInitialize();
            // Formats points and the score needed for the unranked message.
            _bigNumberFormatter = new BigNumberFormatter();
            
            txtRankAmount.setTextWithInt(0);
            txtPointsAmount.setTextWithInt(0);
            // The points text holds formatted numbers, so localization is off for it.
            txtPointsAmount.textLocalizationEnabled = false;
            
            // The spinner is added by hand, so it is placed at anchorSpinner's position here.
            loadingSpinner.position = new Vector2(anchorSpinner.element.position.x, anchorSpinner.element.position.y);
            loadingSpinner.setUpDisplayState("anim");
            
            updateSheen.setUpDisplayState("anim");
        }

        public void update(uint rankAmount, ulong pointsAmount)
        {
            // setUnranked(false) makes the rank text visible and clears the badge, so the hide
            // below has to come after it.
            setUnranked(false);
            
            // rankAmount is unsigned, so this only catches 0; the text is still set to 0 while
            // hidden.
            if (rankAmount <= 0)
            {
                txtRankAmount.hide();
            }

            txtRankAmount.setTextWithInt((int)rankAmount);
            txtPointsAmount.text = _bigNumberFormatter.format(pointsAmount);

            // Ranks 1 to 3 get a badge asset (rank 2 uses the name ending in 2); other ranks keep
            // the badge cleared by setUnranked.
            if (rankAmount > 0 && rankAmount <= 3)
            {
                rankIndicator.setAsset("tournamentsHud", "_RankIndicators_RankIndicator_" + rankAmount, "tournamentsHud");
            }
        }
        
        public void setUnranked(bool unranked, ulong toRankValue = 0)
        {
            // When unranked, the message shows the formatted score needed to rank and the rank and
            // points texts are hidden; the badge is cleared in both cases.
            string formattedRankValue = _bigNumberFormatter.format(toRankValue);
            
            rankMessage.visible = unranked;
            tournRankMessage.replaceTextParameters( new Dictionary<string, string>() {{"rankValue", formattedRankValue}} );
            
            txtRankAmount.visible	= !unranked;
            txtPointsAmount.visible	= !unranked;
            
            rankIndicator.clear(true);
        }
        
        private void onPlayerProfilePicLoaded()
        {
            // The signal is ignored if the row was disposed or has switched to an anonymous
            // picture.
            if (!isDisposed && _loader != null)
            {
                IDisplayElement pic = _loader.createDisplayElement();
                if (pic != null)
                {
                    // Sized to noPicWidth, which is 0 when the no-picture bitmap is missing.
                    pic.width = pic.height = noPicWidth;
                    this.pic.clear(true);
                    this.pic.setDisplayElement(pic);
                }
            }
        }

        private void setProfilePicLoader(IProfilePicLoader loader)
        {
            // Passing the same loader again does nothing, so the image is not reloaded. The
            // listener is added with AddOnce and the image is requested at 128 by 128.
            if (_loader != loader)
            {
                if (_loader != null)
                {
                    _loader.onReadySignal.RemoveListener(onPlayerProfilePicLoaded);
                }
                _loader = loader;
                _loader.onReadySignal.AddOnce(onPlayerProfilePicLoaded);
                _loader.loadImage(128, 128);
            }
        }

		public void setIsPlayer(bool isPlayer)
		{
			playerIndicatorBacker.startAnimation(isPlayer ? "player" : "default", 0);
		}

		public void setSocialPlayer(IProfilePicLoader picLoader)
		{
			setProfilePicLoader(picLoader);
		}

		public void setAnonymousPlayer(string assetName)
		{
			// The listener is dropped so that a picture arriving late cannot replace the anonymous
			// picture.
			if (_loader != null)
			{
				_loader.onReadySignal.RemoveListener(onPlayerProfilePicLoaded);
			}

			_loader = null;
			setAnonPic(assetName);
		}

		private void setAnonPic(string assetName)
		{
			if (pic != null)
			{
				pic.clear(true);
				pic.setAsset ("tournamentsHud", assetName, "tournamentsHud");
			}
		}

        public void playSheen()
        {
            if (updateSheen != null)
            {
                updateSheen.playDisplayState("anim");
            }
        }
        
        public void playAnimation(float delay)
        {
            // The sheen plays after a 0.1 s alarm.
            TimerPlus.startAlarm(LEADERBOARD_ANIMATION_HALF_DURATION, playSheen);
        }
        
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            // The sheen is stopped only while its display objects still exist.
            if (this.element != null && this.element.displayObject != null && updateSheen != null)
            {
                updateSheen.stopCurrentDisplayState();
            }
            
            base.Dispose(calledFromOnDestroy);
        }
        
        public void coinUpdateAnimation(float oldScore, float latestScore)
        {
            // Only scores under 10000 roll up, from oldScore to latestScore over 0.5; larger
            // scores leave the points text unchanged.
            if (latestScore < 10000f)
            {
                txtPointsAmount.currentValue = oldScore;
                txtPointsAmount.setNextValue(latestScore, 0.5);
            }
        }

        public void playSpinner()
        {
            loadingSpinner.visible = true;
            loadingSpinner.playDisplayState("anim", null, -1);
        }

        public void hideSpinner()
        {
            loadingSpinner.stopCurrentDisplayState();
            loadingSpinner.visible = false;
        }
        
        public float noPicWidth
        {
            // Width of the no-picture bitmap's RectTransform, or 0 when it is missing.
            get { return this.bitmapNoPic != null && this.bitmapNoPic.displayObject != null ? this.bitmapNoPic.displayObject.GetComponent<RectTransform>().sizeDelta.x : 0f; }
        }
    }
}
