/*
 * Lays out pickable items in a grid loaded from a named layout component. It keeps its own list of
 * the added items in the order they were added. That list lets callers reach every item without
 * going through the grid view.
 */
using UnityEngine;
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine.UI;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWPickableGridView : View
    {
        public IAssetReference layoutAssetRef;

        [Asset(parent = "element", name = "layout")]
        public UIGridView layoutView;

        private BetterList<ATWPickableView> _pickableViews = new BetterList<ATWPickableView>();

        public ATWPickableGridView() : base()
        {
        }

        [Asset(reference = "layoutAssetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(string packName, string layoutComponentName)
        {
            layoutAssetRef = new AssetReference(packName, layoutComponentName, packName);
            base.setup("ATWPickableGridView", true);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // The grid layout's local position is reset to the origin after loading, so entries
            // are placed around the layout element itself.
            UnityEngine.UI.GridLayoutGroup gridLayoutGroup = layoutView.element.displayObject.GetComponentInChildren<UnityEngine.UI.GridLayoutGroup>();
            gridLayoutGroup.transform.localPosition = new Vector3(0, 0, 0);
        }
            
        public void addPickableViewEntry(ATWPickableView pickableView)
        {
            // Passing -1 as the index to addEntry; the item is also appended to the list below,
            // which keeps insertion order.
            layoutView.addEntry(pickableView, -1);
            _pickableViews.Add(pickableView);
        }

        /// <summary>
        /// Returns the live list, so changes the caller makes also change the grid's record.
        /// </summary>
        public BetterList<ATWPickableView> pickableViews { get { return _pickableViews; } }
    }
}
