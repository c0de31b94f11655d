/*
 * Eight compass directions for an arrow, listed clockwise from NORTH.
 */
namespace Slingshot.Game
{
    public enum FTUEArrowDirection
    {
        NORTH,
        NORTH_EAST,
        EAST,
        SOUTH_EAST,
        SOUTH,
        SOUTH_WEST,
        WEST,
        NORTH_WEST  
    }
}
