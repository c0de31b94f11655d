/*
 * Nine grid positions, ordered top to bottom and left to right, plus AUTO.
 */
namespace Slingshot.Game
{
    public enum FTUEAlignment
    {
        TOP_LEFT,
        TOP_CENTRE,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTRE,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTRE,
        BOTTOM_RIGHT,
        AUTO
    }
}
