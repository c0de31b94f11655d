/*
 * Wraps a loaded spinner asset so callers can start and stop its display-state animations by name;
 * setup stores the reference and keys the view by the asset name, and both animation methods do
 * nothing while element is still null.
 */
namespace Slingshot.Game
{
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Display;
    using System;
    using Torlador.Assets;

    public class CollectiblesLoadingSpinnerView : View
    {
        [Asset(reference="assetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public IAssetReference assetRef;

        public void setupCollectiblesLoadingSpinnerView(string library, string asset, string pack)
        {
            this.assetRef = new AssetReference(library, asset, pack);
            base.setup(asset, false);
        }

        /// <summary>
        /// Called before the element exists, this plays nothing and the callback is never invoked.
        /// </summary>
        public void playSpinnerAnimation(string animationName, Action<IDisplayElement> callback = null, int repeat = 0)
        {
            if ((element != null))
            {
                element.playDisplayState(animationName, callback, repeat, 1f);
            }
        }

        public void stopSpinnerAnimation()
        {
            if ((element != null))
            {
                element.stopCurrentDisplayState();
            }
        }
    }
}
