/*
 * Bundles a UI Image with its sprite list and its flipbook element and frame descriptions, and
 * exposes them through read-only properties.
 */
using System.Collections.Generic;
using Slingshot.Display;
using Slingshot.Assets;
using UnityEngine.UI;

namespace Slingshot
{
    public class MovieClipData
    {
        private Image _image;
        private List<MetaSprite> _metaSprites;

        private IFlipbookDisplayElementDescription _flipbookDiscription;
        private IFlipBookFrameDescription[] _frameDescriptions;

        /// <summary>
        /// Keeps the references as given, without copying them, so later changes callers make to
        /// the list or array show through the getters.
        /// </summary>
        public MovieClipData(Image image, List<MetaSprite> metaSprites, IFlipbookDisplayElementDescription flipbookDiscription, IFlipBookFrameDescription[] frameDescriptions)
        {
            this._image = image;
            this._metaSprites = metaSprites;

            this._flipbookDiscription = flipbookDiscription;
            this._frameDescriptions = frameDescriptions;
        }

        public Image image
        {
            get { return _image; }
        }

        /// <summary>
        /// Returns the same list the constructor received, so callers can still add or remove
        /// sprites.
        /// </summary>
        public List<MetaSprite> metaSprites
        {
            get { return _metaSprites; } 
        }

        public IFlipbookDisplayElementDescription flipbookDiscription
        {
            get { return _flipbookDiscription; }
        }

        public IFlipBookFrameDescription[] frameDescriptions
        {
            get { return _frameDescriptions; }
        }
    }
}
