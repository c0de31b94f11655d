/*
 * A clickable foil pack button. setUpChancePackView points assetReference at the foil in the given
 * library and starts setup. setClickListener waits until the button is initialized, then wires its
 * click to the ChancePackView_CLICKED event.
 */
namespace Slingshot.Game
{
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using Torlador.Assets;

    public class ChancePackView : UIButton
    {
        public const string EVENT_CLICKED = "ChancePackView_CLICKED";
        public IAssetReference assetReference;

        public void setClickListener()
        {
            base.callWhenInitialized(delegate (object[] args) {
                // Both the click event and disableOnClick are applied inside the deferred
                // callback, so they only act on the initialized button.
                base.setClickEvent("ChancePackView_CLICKED", null);
                this.disableOnClick = true;
            }, null);
        }

        public void setUpChancePackView(string foil, string library)
        {
            this.assetReference = new AssetReference(library, foil, library);
            base.setup(foil, true);
        }

        [Asset(reference="assetReference")]
        public override DisplayElement element
        {
            get
            {
                return this._element;
            }
            set
            {
                this._element = value;
            }
        }
    }
}
