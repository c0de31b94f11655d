/*
 * Dialog view telling the player that no video ad can be shown, with okay and close buttons, a
 * spinning radial animation and intro and outro states. setup points assetRef at the view's asset
 * and calls the base setup. onInitialize wires the button events and prepares the states.
 * onPlacedInFront plays the intro once initialized, and closeWithOutro closes the view only after
 * the outro finishes.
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
	public class NoVideoAdAvailablePopup : UIDialogView
	{
		public const string OKAY_BUTTON_CLICK_EVT = "OkayButtonClickEvent";
		public const string CLOSE_BUTTON_CLICK_EVT = "CloseButtonClickEvent";
		
        public IAssetReference assetRef;

		[Asset(name="btn_noad", parent="element")]
		public UIButton btnOk;

		[Asset(name="btnClose", parent="element")]
		public UIButton btnClose;

		[Asset(name="anim_radial", parent="element")]
		public IDisplayElement animRadial;
		
		// Constructor
		public NoVideoAdAvailablePopup()
		{
		}

		/// <summary>
		/// The element is tied to assetRef through its Asset attribute, which is why setup fills
		/// assetRef before calling the base setup.
		/// </summary>
		[Asset(reference="assetRef")]
		override public DisplayElement element
		{
			get { return base.element;}
			set { base.element = value;}
		}

		public void setup()
        {
            assetRef = new AssetReference("store","PositionVidAd_NoVideoAvailable","store");
            setup("NoVideoAdAvailablePopup", false);
        }

        protected override void onInitialize()
        {
        	btnOk.setClickEvent( OKAY_BUTTON_CLICK_EVT );
            btnClose.setClickEvent( CLOSE_BUTTON_CLICK_EVT );
            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");
            animRadial.setUpDisplayState("spin");
			animRadial.playDisplayState("spin", null, -1);
            base.onInitialize();
        }

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();
			
			// callWhenInitialized defers the intro until onInitialize has prepared the "intro"
			// state, even if the view is put in front before initialization ends.
			callWhenInitialized( playIntro );
		}
		
		private void playIntro( params object[] args )
		{
			element.playDisplayState("intro");
		}
		
		public void closeWithOutro()
		{
			element.playDisplayState("outro", onOutroPlayed);
		}
		
		private void onOutroPlayed( IDisplayElement element )
		{
			close();
		}
	}
}
