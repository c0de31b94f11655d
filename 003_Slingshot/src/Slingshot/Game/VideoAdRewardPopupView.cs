/*
 * Builds the video ad reward popup from the store asset reference set in setup, shows the reward
 * amount, binds the claim button to an event carrying that amount, and plays intro and outro
 * display states. setup must run first, since it fills the amount and the asset reference that
 * initialization uses. closeWithOutro closes the popup only after the outro state finishes.
 */
using Slingshot.Display;
using Slingshot.Assets;

using System.Collections.Generic;
using Torlador.Assets;

namespace Slingshot.Game {
    public class VideoAdRewardPopupView : UIDialogView {

        public const string CLAIM_BUTTON_CLICK_EVT = "ClaimButtonClickEvent";

        /// <summary>
        /// Set in setup; the element property's Asset attribute names this field as its reference.
        /// </summary>
        public IAssetReference assetRef;
        [Asset(name = "labelRewardAmt", parent = "element")]
        public TextView labelRewardAmt;
        [Asset(name = "btnVidAd_Claim", parent = "element")]
        public UIButton claimRewardButton;
        [Asset(name = "anim_radial", parent = "element")]
        public IDisplayElement animRadial;

        private double _rewardAmount;

        [Asset(reference = "assetRef")]
        public override DisplayElement element {
            get {
                return base.element;
            }
            set {
                base.element = value;
            }
        }

        public void setup(double rewardAmount) {
            _rewardAmount = rewardAmount;

            assetRef = new AssetReference("store", "PositionVidAd_Reward", "store");
            base.setup("VideoAdRewardPopup");
            callWhenInitialized(onViewInitialised);
        }

        private void onViewInitialised(params object[] args) {
            // The label shows the amount divided by 100: 2500 is displayed as 25.
            labelRewardAmt.setTextWithNumber(_rewardAmount / 100.0);
            // The amount travels as a string under "coins", which VideoAdRewardPopupMediator
            // converts back to a double.
            claimRewardButton.setClickEvent(CLAIM_BUTTON_CLICK_EVT, new Dictionary<string, object>() { { "coins", _rewardAmount.ToString() } });
        }

        protected override void onInitialize() {
            // Display states are set up before base initialization, and the spin state starts
            // playing at once.
            animRadial.setUpDisplayState("spin");
            animRadial.playDisplayState("spin", null, -1);
            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");

            base.onInitialize();
        }

        public override void onPlacedInFront() {
            base.onPlacedInFront();

            // The intro waits for initialization, so a popup placed in front early still plays it.
            callWhenInitialized(playIntro);
        }

        private void playIntro(params object[] args) {
            element.playDisplayState("intro");
        }

        public void closeWithOutro() {
            element.playDisplayState("outro", onOutroPlayed);
        }

        private void onOutroPlayed(IDisplayElement element) {
            close();
        }
    }
}
