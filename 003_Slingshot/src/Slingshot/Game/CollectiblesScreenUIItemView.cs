/*
 * Loads an item icon asset and, unless the view was created as interactive, turns off interaction
 * and raycast blocking on its first child element so it neither reacts to nor blocks pointer
 * events.
 */
namespace Slingshot.Game
{
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using UnityEngine.EventSystems;
    using UnityEngine;
    using Torlador.Assets;
    public class CollectiblesScreenUIItemView : View
    {
        [Asset(reference="assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public IAssetReference assetRef;
        private bool _isInteractive;
        

        public void setupCollectiblesScreenUIItemView(string library, string asset, string pack, bool isInteractive = false)
        {
            _isInteractive = isInteractive;
            this.assetRef = new AssetReference(library, asset, pack);
            // The flag is stored before setup because onInitialize reads it.
            base.setup(asset, _isInteractive);
            
        }

        /// <summary>
        /// Runs before base.onInitialize and requires the element's first child to be a
        /// DisplayElement.
        /// </summary>
        protected override void onInitialize()
        {
            if ( !_isInteractive)
            {
                var element = this.element.getChildElementAt(0) as DisplayElement;
                element.SetInteractability(false);
                element.SetBlocksRaycast(false);
            }
            base.onInitialize();
        }
    }
}
