/*
 * Keeps a static design size shared by every instance, 512 by 384 until assigned, and a
 * per-instance viewport rectangle that is set one field at a time.
 */
#define SBLOG_ERROR

namespace Slingshot.Display
{
	using UnityEngine;

	public class ScreenManager
	{
		protected Rect _viewport;
		private Point _originAlignment;
		private static Vector2 _size;
		private static float _width = 512;
		private static float _height = 384;

		public ScreenManager()
		{
			_viewport = new Rect();
		}

		public static float width {
			get { return _width; }
			// Each setter also copies its value into the matching component of the static size
			// vector.
			set { _width = value; _size.x = value; }
		}
		
		public static float height {
			get { return _height; }
			set { _height = value; _size.y = value; }
		}

		public static Vector2 size {
			get { return _size; }
		}
		
		public float viewportWidth { get { return _viewport.width; }}
		
		public float viewportHeight { get { return _viewport.height; }}
		
		public void setViewportX(float value)
		{
			_viewport.x = value;
		}
		
		public void setViewportY(float value)
		{
			_viewport.y = value;
		}
		
		public void setViewportWidth(float value)
		{
			_viewport.width = value;
		}
		
		public void setViewportHeight(float value)
		{
			_viewport.height = value;
		}
	}
}
