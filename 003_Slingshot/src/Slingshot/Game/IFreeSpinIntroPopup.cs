/*
 * Updates the popup's anchors from an untyped array of parameters.
 */
namespace Slingshot.Game
{
    public interface IFreeSpinIntroPopup
    {
        void updateAnchors(object[] parameters);
    }
}
