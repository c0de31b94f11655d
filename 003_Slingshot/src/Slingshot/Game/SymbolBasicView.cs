/*
 * Loads one reel symbol image from a library by symbol id and can make it keep its aspect ratio.
 * setupSymbolView stores the id, builds the asset name through getSymbolName (for example "reel_A"
 * for id "A") and sets the view up under that name. preserveAspect is put off through
 * callWhenInitialized until the element has been created.
 */
using Slingshot.Assets;
using Slingshot.Core;
using UnityEngine.UI;
using Slingshot.Display;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class SymbolBasicView : View
    {

        [Asset(reference = "elementDisplayReference")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        static private string SYMBOL_NAME_PREFIX = "reel_";
        public IAssetReference elementDisplayReference;
        protected string _symbolId;
        public bool isFree;

        public virtual void setupSymbolView(string symbolLibrary = "", string symbolId = "", bool shouldPreserveAspect = true)
        {
            _symbolId = symbolId;
			string symbolName = getSymbolName();
            elementDisplayReference = new AssetReference(symbolLibrary, symbolName, symbolLibrary);
            setup(symbolName);
            if (shouldPreserveAspect)
            {
                callWhenInitialized(preserveAspect);
            }
        }

        private void preserveAspect(params object[] args)
        {
            Image symImage = gameObject.GetComponent<Image>();
            if (symImage != null)
            {
                symImage.preserveAspect = true;
            }
        }

        /// <summary>
        /// Virtual so a subclass can use another naming scheme; setupSymbolView calls it after
        /// _symbolId is set.
        /// </summary>
        protected virtual string getSymbolName()
        {
            return SYMBOL_NAME_PREFIX + _symbolId;
        }

        public string symbolId
        {
            get { return _symbolId; }
        }
    }
}
