/*
 * String constants that name the mouse event types.
 */
using System;

namespace Slingshot.Display
{
    // note: not a Slingshot.ObjectWithDispatcher.
    public static class MouseEvent {
        /// <summary>
        /// These are plain strings, so each one can be passed as the type argument of a display
        /// element's addEventListener. The roll and mouse over/out names are separate values.
        /// </summary>
        public const String CLICK            = "click";
        public const String MOUSE_DOWN = "mouseDown";
        public const String MOUSE_UP        = "mouseUp";
        public const String MOUSE_OVER = "mouseOver";
        public const String MOUSE_OUT = "mouseOut";
        public const String MOUSE_MOVE = "mouseMove";
        public const String ROLL_OVER = "rollOver";
        public const String ROLL_OUT = "rollOut";
        public const String MOUSE_WHEEL = "mouseWheel";
    }
}
