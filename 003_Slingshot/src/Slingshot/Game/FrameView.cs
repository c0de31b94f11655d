/*
 * Loads the reel frame asset from a game library, keeps its animated parts running and lets its
 * colour be changed. setupFrame must be called first to build the asset reference that element
 * loads through. onInitialize then starts "anim" on every animated child element and collects the
 * Image of each direct child of the frame's root object. setColor tints exactly those images, and
 * Dispose releases the animated children and drops both collections.
 */
using Slingshot.Display;
using Slingshot.Assets;
using System.Collections.Generic;
using Slingshot.Core;
using UnityEngine.UI;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class FrameView : View
    {
        private IAnimatedDisplayElement[] _animatedElements;
        private List<Image> _coloredImages;
        /// <summary>
        /// Asset name looked up inside the library passed to setupFrame.
        /// </summary>
        static private string FRAME = "_Reels_wb";
        public IAssetReference elementDisplayReference;

        [Asset(reference = "elementDisplayReference")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        public void setupFrame(string gameLibrary)
        {
            elementDisplayReference = new AssetReference(gameLibrary, FRAME, gameLibrary);
            setup("frameView");
        }

        public override void Dispose(bool calledFromOnDestroy)
        {
            // _animatedElements is only set in onInitialize, so it can still be null here.
            if (_animatedElements != null)
            {
                for (int i = 0; i < _animatedElements.Length; ++i)
                {
                    // Each element is disposed with false, whatever flag this Dispose received.
                    _animatedElements[i].Dispose(false);
                }
            }
            _animatedElements = null;
            if (_coloredImages != null)
            {
                _coloredImages.Clear();
            }
            _coloredImages = null;
            base.Dispose(calledFromOnDestroy);
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            // Collected once here; Dispose later disposes each of these.
            _animatedElements = element.getChildrenElementsByClass<IAnimatedDisplayElement>();
            int i = 0;
            for (i = 0; i < _animatedElements.Length; ++i)
            {
                IAnimatedDisplayElement animDIsplayElement = _animatedElements[i];
                if (animDIsplayElement != null)
                {
                    animDIsplayElement.startAnimation("anim");
                }
            }
            _coloredImages = new List<Image>();
            GameObject root = element.displayObject;
            // Only immediate children of the root are scanned, so images nested deeper keep their
            // own colour.
            for (i = 0; i < root.transform.childCount; ++i)
            {
                GameObject childChild = root.transform.GetChild(i).gameObject;
                Image image = childChild.GetComponent<Image>();
                if (image != null)
                {
                    _coloredImages.Add(image);
                }
            }
        }

        /// <summary>
        /// Needs onInitialize to have run, since _coloredImages is created there; the hex string is
        /// converted once per image.
        /// </summary>
        public void setColor(string color)
        {
            int i = 0;
            for (i = 0; i < _coloredImages.Count; ++i)
            {
                Image image = _coloredImages[i];
                image.color = ColorUtils.HexToColor(color);
            }
        }
    }
}
