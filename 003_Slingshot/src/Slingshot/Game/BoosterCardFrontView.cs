/*
 * Shows the card face for one booster. setup(booster) stores the booster and names the view after
 * its id. Initialization then loads the booster's card-front art into the anchor and shows the
 * card back. flip() plays the front state, and when that state finishes the view raises FLIPPED,
 * which the pack-opening mediator uses to flip the next card. setup must run before
 * initialization, because onInitialize reads _booster.
 */
namespace Slingshot.Game
{
	using strange.extensions.injector.api;
	using strange.extensions.mediation.api;
	
	using Slingshot.Core;
	using Slingshot.Assets;
	using Asset = global::Asset;

    using Slingshot.Display;
    using calvetra.cascade.proto;

    public class BoosterCardFrontView : UILayoutEntry
    {
        public const string FLIPPED = "BoosterCardFrontView_flipped";

        private const string BACK_STATE_NAME = "cardBack";
        private const string FRONT_STATE_NAME = "cardFront";

        public IAssetReference assetReference;

        [Asset(name = "card_front", library="globlePowerup", pack="globlePowerup")]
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

		[Asset(name = "tweenable", parent = "element")]
		public IDisplayElement tweenable;

		[Asset(name = "anchorCards", parent = "tweenable")]
        public AnchorView anchor;

		private Booster _booster;

		public void setup(Booster booster)
		{
			_booster = booster;
			// The name comes from the booster id alone, so two cards for the same booster get the
			// same name.
			setup("BoosterCardFrontView_"+_booster.id, false);
		}

        protected override void onInitialize()
        {
            base.onInitialize();

			anchor.setAsset("globlePowerup", _booster.cardFrontName, "globlePowerup");
			// Every card starts on its back; only flip() turns it to the front.
			tweenable.playDisplayState(BACK_STATE_NAME, null, 1, 1f);
        }

		public void flip()
        {
           tweenable.playDisplayState(FRONT_STATE_NAME, onFrontShown, 1, 1f);
        }
        
        private void onFrontShown(object o)
        {
            triggerEvent(FLIPPED, null, true, true);
        }
    }
}
