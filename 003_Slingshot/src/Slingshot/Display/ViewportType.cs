/*
 * Viewport mode values. STATIC is bit 0 (1) and FOCUSED_ELEMENT is bit 1 (2). DRAG_WITH_MOUSE is
 * the literal 3, which has both of those bits set.
 */
using UnityEngine;

namespace Slingshot.Display 
{
    public class ViewportType 
	{
        public static uint STATIC = 0x1<<0;
        public static uint FOCUSED_ELEMENT = 0x1<<1;

        public static uint DRAG_WITH_MOUSE = 3;
	}
}
