/*
 * Lists the three device platform values that game code can switch on.
 */
namespace Slingshot.Game
{
    public enum DeviceType
    {
        IOS,
        GOOGLE,
        KINDLE
    }
}
