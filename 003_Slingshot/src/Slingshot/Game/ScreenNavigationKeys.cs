/*
 * Navigation key strings for origin and direction, and the Go_Next direction name.
 */
using UnityEngine;

namespace Slingshot.Game
{
public class ScreenNavigationKeys
{
    public static string ORIGIN = "__origin";
    public static string DIRECTION = "__direction";
    public static string GO_NEXT = "Go_Next";
}
}
