/*
 * Converts between world and screen coordinates through the game camera and computes fitting and
 * accumulated scales.
 */
using Slingshot.Game;
using UnityEngine;

namespace Slingshot.Display
{
	public class ScreenUtils
	{
		public ScreenUtils()
		{}
		
		public static Vector2 localToGlobalCoords(Vector3 coords, IDisplayElement element)
		{
			// Returns coordinate in screen space
			return Game.Game.camera.WorldToScreenPoint(coords);
		}
		
		public static Vector2 globalToLocalCoords(Vector2 coords, IDisplayElement displayObject)
		{
			if (displayObject != null)
			{
				// The screen position of the world origin is used as the offset; a null element
				// returns the input unchanged.
				Vector2 globalCoords = localToGlobalCoords(Vector3.zero, displayObject);

				coords.x -= globalCoords.x;
				coords.y -= globalCoords.y;
			}
			return coords;
		}

		public static float maximumScaleWithoutRunover( float baseWidth, float baseHeight, float targetWidth, float targetHeight ) {
			// Example: base 100 by 50 fitted into 300 by 100 gives min(3, 2) = 2, which keeps both
			// sides within the target.
			return Mathf.Min(targetWidth / baseWidth, targetHeight / baseHeight);
		}
		
		public static Point localToGlobalScale(Point scale, IDisplayElement parent) {
			// Multiplies in each ancestor's scale, changing and returning the given Point itself.
			if (parent != null) {
				scale.x *= parent.scaleX;
				scale.y *= parent.scaleY;
				if (parent.parent != null) {
					localToGlobalScale(scale, parent.parent);
				}
			}
			return scale;
		}


	}
}
