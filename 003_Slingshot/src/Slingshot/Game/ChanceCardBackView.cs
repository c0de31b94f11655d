/*
 * Wraps the back artwork of a chance card. setupChanceCardBackView records which asset to load
 * from the given pack, keeps the owning card view, and starts the base setup. The loaded display
 * element then arrives through the element property.
 */
namespace Slingshot.Game
{
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using Torlador.Assets;

    internal class ChanceCardBackView : View
    {
        public IAssetReference assetReference;
        private CollectiblesChanceCardView _card;

        public void setupChanceCardBackView(string backing, string assetPack, CollectiblesChanceCardView card)
        {
            // This assignment has to come before base.setup, because the element's Asset attribute
            // names this field as its source.
            this.assetReference = new AssetReference(assetPack, backing, assetPack);
            this._card = card;
            base.setup(backing, true);
        }

        public CollectiblesChanceCardView card
        {
            get
            {
                return this._card;
            }
            set
            {
                this._card = value;
            }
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
