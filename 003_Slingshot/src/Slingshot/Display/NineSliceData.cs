/*
 * Converts an image size and the rectangle of its centre region into four border widths. For a 100
 * by 80 image with a centre at x 10, y 5, width 30, height 20, border is (10, 55, 60, 5) in left,
 * bottom, right, top order.
 */
using UnityEngine;

namespace Slingshot.Display
{
    public class NineSliceData 
    {
        private Vector4 _border;

        public NineSliceData(float imageWidth, float imageHeight, Rect centerCenterRegion)
        {
            float left = centerCenterRegion.xMin;
            float top = centerCenterRegion.yMin;
            float right = imageWidth - centerCenterRegion.xMax;
            float bottom = imageHeight - centerCenterRegion.yMax;
            // Set works in place because _border is a field; calling it on the Vector4 struct copy
            // that a property returns would change nothing stored.
            _border.Set(left, bottom, right, top); //Vector 4: left - bottom - right - top
        }

        public Vector4 border
        {
            get
            {
                return _border;
            }
        }
    }
}
