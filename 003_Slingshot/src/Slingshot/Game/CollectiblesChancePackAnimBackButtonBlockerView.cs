/*
 * An empty view that, by implementing IViewBlocksAndroidBackButton, marks itself as blocking the
 * Android back button.
 */
namespace Slingshot.Game
{
    using Slingshot.Display;

    internal class CollectiblesChancePackAnimBackButtonBlockerView : View, IViewBlocksAndroidBackButton
    {
        public CollectiblesChancePackAnimBackButtonBlockerView()
        {
        }
    }
}
