/*
 * Four arrangements that place text and an image either side by side or stacked.
 */
namespace Slingshot.Game
{
    public enum FTUEInfoLayout
    {
        TEXT_LEFT_IMAGE_RIGHT,
        TEXT_RIGHT_IMAGE_LEFT,
        TEXT_DOWN_IMAGE_TOP,
        TEXT_UP_IMAGE_BOTTOM
    }
}
