/*
 * Shows an "x" multiplier text over a floating XP animation loaded from the "globalBetControls"
 * library. setUpReelXpMultiplierView builds the asset reference and sets up the view. onInitialize
 * prepares "anim" and finds the "txtXPMlt" text view, so multiplierValue may only be set after
 * initialization. Setting 3 writes "x3" with localization off; playFloatingAnim plays "anim" once
 * and writes the stored value again.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Assets;
using Slingshot.Display;
using Torlador.Assets;
namespace Slingshot.Game
{
    public class ReelXpMultiplierView : View
    {
        [Asset(reference = "assetReference")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        public IAssetReference assetReference;

        public uint multiplierValue
        {
            set {

					_multiplierValue = value;
					_multiplierText.textLocalizationEnabled = false;
					_multiplierText.text = "x"+(value);
				}
        }

        private uint _multiplierValue;
        private TextView _multiplierText;

        public void setUpReelXpMultiplierView()
        {
            assetReference = new AssetReference("globalBetControls", "XPAnimMlt_reel", "globalBetControls");
            setup("XPAnimMlt_reel");
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            element.setUpDisplayState("anim");
            _multiplierText = this.getChildViewByName("txtXPMlt") as TextView;
        }

        public void playFloatingAnim()
        {
            element.playDisplayState("anim", null, 1, 1.0f);
            multiplierValue = _multiplierValue;
        }
    }
}
