namespace Slingshot.Game
{
    using calvetra.cascade.award;
    using calvetra.cascade.proto;
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using Torlador.Assets;

    public class ChanceCardFrontView : View
    {
        public IAssetReference assetReference;
        [Asset(name="txtDescription", parent="element")]
        public TextView txtDescription;
        [Asset(name="anchor", parent="element")]
        public AnchorView anchor;
        private CollectiblesChanceCardView _card;
        private Award _award;
        private CollectiblesUIConfigModel _uiConfigModel;

        protected override void onInitialize()
        {
            base.onInitialize();
            // Award amounts and ids are shown exactly as given, so the text is not run through a
            // localisation lookup.
            this.txtDescription.textLocalizationEnabled = false;
            switch (this._award.name)
            {
                case "collectible":
                    this.txtDescription.text = string.Empty;
                    // A collectible award carries an item id in value. Its icon name is that id
                    // with the _Collectibles_ prefix, so a value of "gem" gives
                    // "_Collectibles_gem", loaded from the pack that the UI config maps to the id.
                    this.anchor.setAsset(this._uiConfigModel.getItemAssetLibrary(this._award.value), "_Collectibles_" + this._award.value, this._uiConfigModel.getItemAssetLibrary(this._award.value));
                    break;
                case "coins":
                    this.anchor.setAsset("collectibles", "_Collectibles_c_currency_coins", "collectibles");
                    // Coin values are divided by 100 using integer division, so "250" shows "2".
                    // uint.Parse throws on a value that is not a non-negative number.
                    this.txtDescription.text = (uint.Parse(this._award.value) / 100).ToString();
                    break;
                case "diamonds":
                    this.anchor.setAsset("collectibles", "_Collectibles_c_currency_diamonds", "collectibles");
                    this.txtDescription.text = this._award.value;
                    break;
                case "xp":
                    this.anchor.setAsset("collectibles", "_Collectibles_c_currency_xp", "collectibles");
                    this.txtDescription.text = this._award.value;
                    break;
                // Any other award name falls back to placeholder text and a disabled-slot bitmap.
                default:
                    this.txtDescription.text = "NOTHING!";
                    this.anchor.setAsset("collectibles", "_Bitmaps_Btn_SlotDisabled", "collectibles");
                    break;
            }
        }

        public void setupChanceCardFrontView(CollectiblesCardConfig cardConfig, CollectiblesUIConfigModel uiConfigModel, string frontAsset, CollectiblesChanceCardView card)
        {
            // The front art name gets the _ChanceCards_ prefix and always comes from the
            // collectibles pack, whereas the back's pack comes from the slot config.
            this.assetReference = new AssetReference("collectibles", "_ChanceCards_" + frontAsset, "collectibles");
            this._card = card;
            this._award = cardConfig.award;
            this._uiConfigModel = uiConfigModel;
            base.setup(frontAsset, true);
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
