/*
 * Dialog asking the player to confirm watching a video ad, with a claim button, a close button, a
 * title label and a spinning radial animation. setup stores the title and asset reference.
 * onInitialize wires the buttons, prepares the intro and outro states and writes the title. The
 * intro plays once the view is in front and initialized. Closing always plays the outro first, and
 * the claim path also raises ON_OUTRO_COMPLETE_EVT before closing.
 */
using UnityEngine;
using Slingshot.Display;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Assets;
using Lanmefen.Logging;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class VideoAdConfirmationPopup : UIDialogView
	{
		public const string CLAIM_BUTTON_CLICK_EVT = "ClaimButtonClickEvent";
        public const string CLOSE_BUTTON_CLICK_EVT = "CloseButtonClickEvent";
        public const string ON_OUTRO_COMPLETE_EVT = "OnOutroCompleteEvent";

        public IAssetReference assetRef;

		[Asset(name="btnOK", parent="element")]
		public UIButton claimButton;

		[Asset(name="anim_radial", parent="element")]
		public IDisplayElement animRadial;

        [Asset(name="btnClose", parent="element")]
		public UIButton closeButton;

        [Asset(name="labelTitle", parent="element")]
        public TextView titleLabel;

        /// <summary>
        /// Filled by setup and copied into titleLabel only in onInitialize, so setup has to run
        /// before the view initializes.
        /// </summary>
        private string _popupTitle = string.Empty;
	
		// Constructor
		public VideoAdConfirmationPopup()
		{}

		[Asset(reference="assetRef")]
		override public DisplayElement element
		{
			get { return base.element;}
			set { base.element = value;}
		}

        public void setup(string popupTitle)
        {
        	_popupTitle = popupTitle;
            assetRef = new AssetReference("store","PositionVidAd_Confirmation", "store");
            setup("VideoAdConfirmationPopup", false);
        }

        protected override void onInitialize()
        {
        	claimButton.setClickEvent( CLAIM_BUTTON_CLICK_EVT );
            closeButton.setClickEvent( CLOSE_BUTTON_CLICK_EVT );
            animRadial.setUpDisplayState("spin");
			animRadial.playDisplayState("spin", null, -1);
            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");
            titleLabel.text = _popupTitle;
            base.onInitialize();
        }

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();
			
			// Defers the intro until onInitialize has prepared the "intro" state.
			callWhenInitialized(playIntro);
		}

        private void playIntro( params object[] args )
        {
            element.playDisplayState("intro");
		}
		
		public void closeWithOutro()
		{
			element.playDisplayState("outro", onOutroPlayed);
		}

        /// <summary>
        /// Used when the claim button ends the dialog; unlike closeWithOutro, it also notifies
        /// listeners through ON_OUTRO_COMPLETE_EVT.
        /// </summary>
        public void closeOnClaimBtnClickedWithOutro()
        {
            element.playDisplayState( "outro", onOutroPlayedFromClaimEvt );
        }

        private void onOutroPlayedFromClaimEvt( IDisplayElement element )
        {
            // The event is triggered before close, so it fires while the view is still open.
            triggerEvent(ON_OUTRO_COMPLETE_EVT);
            close();
        }

		private void onOutroPlayed( IDisplayElement element )
		{
			close();
		}
	}
}
