using UnityEngine;
using UnityEngine.UI;
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;
using Lanmefen.Logging;
using Torlador.Assets;
#if UNITY_EDITOR
using UnityEditor;
#endif

namespace Slingshot.Game
{
    public class LineSegmentView : View
	{
        private Vector2 _start;
        private Vector2 _end;
        private string _color;
        public IAssetReference assetReference;

        public LineSegmentView()
        {
        }

        [Asset(reference = "assetReference")]
        public override DisplayElement element
        {
            get
            {
                return _element;
            }

            set
            {
                _element = value;
            }
        }

        public void setup(string libraryName, string symbolName, Vector2 start, Vector2 end, string color)
        {
            this.assetReference = new AssetReference(libraryName, symbolName, libraryName);
            _start = start;
            _end = end;
            _color = color;
            base.setup(symbolName, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            float verticalDistance = _end.y - _start.y;
            float horizontalDistance = _end.x - _start.x;
            float hypotenousDistance = Mathf.Sqrt(Mathf.Pow(verticalDistance, 2) + Mathf.Pow(horizontalDistance, 2));
            float angleRad = Mathf.Atan2(verticalDistance, horizontalDistance);
            float angleDeg = angleRad * (180 / Mathf.PI);

            element.displayObject.GetComponent<RectTransform>().pivot = Vector2.zero;
            element.width = hypotenousDistance;
            element.rotation = angleDeg;
            element.x = _start.x;
            element.y = _start.y;
            setColor();
        }

        private void setColor()
        {
            element.displayObject.GetComponent<Image>().color = ColorUtils.HexToColor(_color);
        }
    }
}
