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
    public class LineJointView : View
	{
        private Vector2 _corner;
        private string _color;
        public IAssetReference assetReference;

        public LineJointView()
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

        public void setup(string libraryName, string symbolName, Vector2 corner, string color)
        {
            this.assetReference = new AssetReference(libraryName, symbolName, libraryName);
            _corner = corner;
            _color = color;
            base.setup(symbolName, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            element.x = _corner.x;
            element.y = _corner.y;
            setColor();
        }

        private void setColor()
        {
            DisplayElement dE = element;
            for (int i = 0; i < dE.numChildren; i++)
            {
                DisplayElement child = dE.getChildElementAt(i) as DisplayElement;
                if (child.displayObject.GetComponent<Image>() != null)
                {
                    child.displayObject.GetComponent<Image>().color = ColorUtils.HexToColor(_color);
                }
            }
        }
    }
}
