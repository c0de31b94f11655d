/*
 * Describes an image element: its texture reference, optional nine-slice border data, and settable
 * fields for blend mode, scaled frame and size allocation. The element is built from a binary
 * Image record or an XML node. Both nine-slice helpers scale the slice rectangle by the current
 * device category's scale factor. They also scale the element size and divide it by the global
 * aspect ratios, then hand both to NineSliceData, which turns them into border widths.
 */
using Slingshot.LayoutData;
using System.Xml;
using Slingshot.Core;
using UnityEngine;
using Slingshot.Assets;

namespace Slingshot.Display
{
    public class ImageDisplayElementDescription : DisplayElementDescription, IImageDisplayElementDescription
    {
        private ITextureReferenceDescription _textureReference;
        private NineSliceData _nineSliceData;
        /// <summary>
        /// Blend mode, scaled frame, cascaded allocation and the allocation scales are never set by
        /// either constructor. They keep these initial values (empty string, 0, false, 1) until
        /// set.
        /// </summary>
        private string _blendMode = string.Empty;
        private float _scaledFrameX;
        private float _scaledFrameY;
        private bool _cascadedSizeAllocation;
        private float _widthAllocationScale = 1f;
        private float _heightAllocationScale = 1f;

        /// <summary>
        /// The base constructor runs before this body, so the nine-slice helper reads whatever
        /// width and height the base has set.
        /// </summary>
        public ImageDisplayElementDescription(Image image) : base(image)
        {
            _textureReference = new TextureReferenceDescription(image._texture);
            // Without nine-slice data, _nineSliceData stays null and the nineSliceData property
            // returns null.
            if (image._nineSlice != null)
            {
                _nineSliceData = nineSliceDataFromFlatBuffer(image._nineSlice);
            }
        }

        public ImageDisplayElementDescription(XmlNode xml) : base(xml)
        {
            // A texture child is required: if it is missing, null reaches the texture constructor,
            // and its Attributes access throws.
            _textureReference = new TextureReferenceDescription((XmlNode)xml["texture"]);
            XmlElement nineSlice = xml["nineSlice"];
            if (nineSlice != null)
            {
                _nineSliceData = nineSliceDataFromXml(nineSlice);
            }
        }
        
        public string blendMode
        {
            get
            {
                return _blendMode;
            }
            set
            {
                _blendMode = value;
            }
        }
        
        public ITextureReferenceDescription textureReference
        {
            get
            {
                return _textureReference;
            }
        }

        public NineSliceData nineSliceData
        {
            get
            {
                return _nineSliceData;
            }
        }

        public float scaledFrameX
        {
            get
            {
                return _scaledFrameX;
            }
            set
            {
                _scaledFrameX = value;
            }
        }

        public float scaledFrameY
        {
            get
            {
                return _scaledFrameY;
            }
            set
            {
                _scaledFrameY = value;
            }
        }

        public bool cascadedSizeAllocation
        {
            get
            {
                return _cascadedSizeAllocation;
            }
            set
            {
                _cascadedSizeAllocation = value;
            }
        }

        public float widthAllocationScale
        {
            get
            {
                return _widthAllocationScale;
            }
            set
            {
                _widthAllocationScale = value;
            }
        }

        public float heightAllocationScale
        {
            get
            {
                return _heightAllocationScale;
            }
            set
            {
                _heightAllocationScale = value;
            }
        }

        /// <summary>
        /// Example: scale factor 2, slice left 10, top 5, width 30, height 20, and element size 100
        /// by 80 with both aspect ratios 1. The slice becomes (20, 10, 60, 40) and the size becomes
        /// 200 by 160, so NineSliceData gets borders left 20, top 10, right 200-80=120 and bottom
        /// 160-50=110.
        /// </summary>
        private NineSliceData nineSliceDataFromFlatBuffer(NineSlice nineSlice)
        {
            float scaleFactor = (float)(AssetManager.currentDeviceCategory.scaleFactor);
            float left = nineSlice._left*scaleFactor;
            float top = nineSlice._top*scaleFactor;
            float nsWidth = nineSlice._width*scaleFactor;
            float nsHeight = nineSlice._height*scaleFactor;
            // Only the element size is divided by the aspect ratios; the slice rectangle is scaled
            // by the device factor alone.
            float width = (this.width * scaleFactor)/DisplayGlobalContext.widthAspectRatio;
            float height = (this.height * scaleFactor)/DisplayGlobalContext.heightAspectRatio;

            return new NineSliceData(width, height, new UnityEngine.Rect(left, top, nsWidth, nsHeight));
        }

        /// <summary>
        /// Same arithmetic as the binary helper, but each slice attribute defaults to 0 when
        /// parseNumberAttribute finds no value.
        /// </summary>
        private NineSliceData nineSliceDataFromXml(XmlNode nineSliceXml)
        {
            float scaleFactor = (float)(AssetManager.currentDeviceCategory.scaleFactor);
            float left = XMLParseUtils.parseNumberAttribute(nineSliceXml, "left", 0.0f)*scaleFactor;
            float top = XMLParseUtils.parseNumberAttribute(nineSliceXml, "top", 0.0f)*scaleFactor;
            float nsWidth = XMLParseUtils.parseNumberAttribute(nineSliceXml, "width", 0.0f)*scaleFactor;
            float nsHeight = XMLParseUtils.parseNumberAttribute(nineSliceXml, "height", 0.0f)*scaleFactor;
            float width = (this.width*scaleFactor)/DisplayGlobalContext.widthAspectRatio;
            float height = (this.height*scaleFactor)/DisplayGlobalContext.heightAspectRatio;
            return new NineSliceData(width, height, new UnityEngine.Rect(left, top, nsWidth, nsHeight));
        }
    }
}
