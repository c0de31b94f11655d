/*
 * Holds the layout rectangle shared by display elements, read from FlatBuffers containers,
 * flipbooks, images, text fields or particles, or from XML attributes. Every constructor ends in
 * setRect, which scales the rectangle by the global aspect ratios and resets the parent-derived
 * values to neutral defaults. Those parent values (anchor, scale, alpha, blend mode, width and
 * height allocation, backer flag) have public setters and can be written after construction.
 */
using UnityEngine;
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class DisplayElementDescription : LibraryElementDescription, IDisplayElementDescription
    {
        //From flatbuffers
        private Rect _rect;
        
        //Derived
        private Vector2 _parentAnchor;
        /// <summary>
        /// The parent-derived fields are reset by setRect, so calling it again discards anything
        /// written through their setters.
        /// </summary>
        private Vector2 _parentScale;
        private float _parentAlpha;
        private string _parentTextureBlendMode;
        private float _parentWidthAllocation;
        private float _parentHeightAllocation;
        private bool _isParentBacker;
        /// <summary>
        /// The container's left, top, width and height are passed in unscaled; setRect applies the
        /// aspect ratios.
        /// </summary>
        public DisplayElementDescription(Slingshot.LayoutData.Container container) : base(container)
        {
            float width = container._width;
            float height = container._height;
            float left = container._left;
            float top = container._top;
            setRect(left, top, width, height);
        }
        
        public DisplayElementDescription(Slingshot.LayoutData.Flipbook flipbook) : base(flipbook)
        {
            float width = flipbook._width;
            float height = flipbook._height;
            float left = flipbook._left;
            float top = flipbook._top;
            setRect(left, top, width, height);
        }

        public DisplayElementDescription(Slingshot.LayoutData.Image image) : base(image)
        {
            float width = image._width;
            float height = image._height;
            float left = image._left;
            float top = image._top;
            setRect(left, top, width, height);
        }        
        /// <summary>
        /// Particles supply no rectangle here, so the rect is zero-sized at the origin.
        /// </summary>
        public DisplayElementDescription(Slingshot.LayoutData.Particle particle) : base(particle)
        {
            float width = 0;
            float height = 0;
            float left = 0;
            float top = 0;
            setRect(left, top, width, height);
        }
        
        public DisplayElementDescription(Slingshot.LayoutData.TextField textField) : base(textField)
        {
            float width = textField._width;
            float height = textField._height;
            float left = textField._left;
            float top = textField._top;
            setRect(left, top, width, height);
        }
        
        /// <summary>
        /// Missing left, top, width or height attributes default to 0.
        /// </summary>
        public DisplayElementDescription(XmlNode xml) : base(xml)
        {
            setRect(
                XMLParseUtils.parseNumberAttribute(xml, "left", 0.0f), 
                XMLParseUtils.parseNumberAttribute(xml, "top", 0.0f), 
                XMLParseUtils.parseNumberAttribute(xml, "width", 0.0f), 
                XMLParseUtils.parseNumberAttribute(xml, "height", 0.0f)
            );
        }

        #region IDisplayElementDescription implementation
        
        public float height
        {
            get
            {
                return _rect.height;
            }
        }
        
        public float width
        {
            get
            {
                return _rect.width;
            }
        }
        
        public float left
        {
            get
            {
                // Already scaled by widthAspectRatio, like width; top and height use
                // heightAspectRatio.
                return _rect.x;
            }
        }
        
        public float top
        {
            get
            {
                return _rect.y;
            }
        }

        public float parentAnchorX
        {
            set
            {
                _parentAnchor.x = value;
            }
            get
            {
                return _parentAnchor.x;
            }
        }
        
        public float parentAnchorY
        {
            set
            {
                _parentAnchor.y = value;
            }
            get
            {
                return _parentAnchor.y;
            }
        }

        public float parentScaleX
        {
            set
            {
                _parentScale.x = value;
            }
            get
            {
                return _parentScale.x;
            }
        }
        
        public float parentScaleY
        {
            set
            {
                _parentScale.y = value;
            }
            get
            {
                return _parentScale.y;
            }
        }
        
        public float parentAlpha
        {
            set
            {
                _parentAlpha = value;
            }
            get
            {
                return _parentAlpha;
            }
        }
        
        public string parentTextureBlendMode
        {
            set
            {
                _parentTextureBlendMode = value;
            }
            get
            {
                return _parentTextureBlendMode;
            }
        }

        public float parentWidthAllocation
        {
            set
            {
                _parentWidthAllocation = value;
            }
            get
            {
                return _parentWidthAllocation;
            }
        }
        
        public float parentHeightAllocation
        {
            set
            {
                _parentHeightAllocation = value;
            }
            get
            {
                return _parentHeightAllocation;
            }
        }
        
        public bool isParentBacker
        {
            set
            {
                _isParentBacker = value;
            }
            get
            {
                return _isParentBacker;
            }
        }
        #endregion

        /// <summary>
        /// Every constructor calls this. Example: with widthAspectRatio 1.5 and heightAspectRatio
        /// 2, left 10, top 20, width 100 and height 50 become a rect at (15, 40) sized 150 by 100.
        /// The parent anchor starts at the center (0.5, 0.5), scale at (1, 1), alpha at 1, and both
        /// allocations at 0.
        /// </summary>
        public void setRect(float left, float top, float width, float height)
        {
            _parentAlpha = 1.0f;
            _parentAnchor = new Vector2(0.5f, 0.5f);
            _parentScale = new Vector2(1.0f, 1.0f);
            _parentWidthAllocation = 0.0f;
            _parentHeightAllocation = 0.0f;
            _parentTextureBlendMode = string.Empty;
            
            _rect = new Rect(left * DisplayGlobalContext.widthAspectRatio,
                             top * DisplayGlobalContext.heightAspectRatio,
                             width * DisplayGlobalContext.widthAspectRatio,
                             height * DisplayGlobalContext.heightAspectRatio);
        }

        /// <summary>
        /// The lower-case toString is a separate method, not an override of object.ToString, so
        /// ordinary string conversion of the object does not use it.
        /// </summary>
        public string toString()
        {
            return "[" + "DisplayElementDescription" + "]" + " Name: " + this.name + ", Library: " + this.library;
        }
    }
}
