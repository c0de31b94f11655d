/*
 * Turns a static display state into position, rotation, scale, alpha and visibility. It reads a 2D
 * transform matrix from a binary StaticRef or from XML attributes, and passes the fps and source
 * to the base constructor. x is scaled by the width aspect ratio and y is negated and scaled by
 * the height aspect ratio. Rotation is negated and converted to degrees. hasState tells whether
 * any of these transform values were filled at all.
 */
using Slingshot.LayoutData;
using UnityEngine;
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class StaticDisplayStateReference : DisplayStateReference, IStaticDisplayStateReference
    {
        private float _x;
        private float _y;
        private float _rotation;
        private float _scaleX;
        private float _scaleY;
        private bool _visible;
        private float _alpha;
        private bool _hasState;
        
        /// <summary>
        /// visible is read whether or not a transform exists. Without one, x, y, rotation, scaleX,
        /// scaleY and alpha all stay 0, so callers should check hasState first.
        /// </summary>
        public StaticDisplayStateReference(float fps, StaticRef staticData) : base(fps, staticData)
        {
            _visible = staticData._visible;

            _hasState = false;
            if (staticData._transform != null) 
            {
                _hasState = true;

                Slingshot.Core.Matrix m = new Slingshot.Core.Matrix();
                m.a = staticData._transform._a;
                m.b = staticData._transform._b;
                m.c = staticData._transform._c;
                m.d = staticData._transform._d;
                m.ty = staticData._transform._y;
                m.tx = staticData._transform._x;

                // Example: tx 50 and ty 20 with both aspect ratios 1.5 give x 75 and y -30;
                // negating y flips the vertical axis.
                _x = m.tx * DisplayGlobalContext.widthAspectRatio;
                _y = -m.ty * DisplayGlobalContext.heightAspectRatio;
                _alpha = staticData._alpha;
                // MathUtils returns the angle in radians; negating it reverses the direction of
                // rotation and Rad2Deg converts it, so 0.5 rad becomes about -28.6 degrees.
                _rotation = -MathUtils.getRotationFromTransform(m) * Mathf.Rad2Deg;
                _scaleX = MathUtils.getScaleXFromTransform(m);
                _scaleY = MathUtils.getScaleYFromTransform(m);
            }
        }

        public StaticDisplayStateReference(float fps, XmlNode xml) : base(fps, xml)
        {
            _visible = XMLParseUtils.parseBooleanAttribute(xml, "visible", true);

            // For XML, state presence depends on a startFrame attribute and not on the transform
            // attributes themselves.
            _hasState = XMLParseUtils.hasAttribute(xml, "startFrame");
            if (_hasState)
            {
                Slingshot.Core.Matrix m = new Slingshot.Core.Matrix();
                // The defaults form the identity matrix, so a node with startFrame but no
                // transform attributes gives scale 1, rotation 0 and position 0.
                m.a = XMLParseUtils.parseNumberAttribute(xml, "a", 1.0f);
                m.b = XMLParseUtils.parseNumberAttribute(xml, "b", 0);
                m.c = XMLParseUtils.parseNumberAttribute(xml, "c", 0);
                m.d = XMLParseUtils.parseNumberAttribute(xml, "d", 1.0f);
                m.ty = XMLParseUtils.parseNumberAttribute(xml, "y", 0.0f);
                m.tx = XMLParseUtils.parseNumberAttribute(xml, "x", 0.0f);

                _x = m.tx * DisplayGlobalContext.widthAspectRatio;
                _y = -m.ty * DisplayGlobalContext.heightAspectRatio;
                _alpha = XMLParseUtils.parseNumberAttribute(xml, "alpha", 1.0f);
                _rotation = -MathUtils.getRotationFromTransform(m) * Mathf.Rad2Deg;
                _scaleX = MathUtils.getScaleXFromTransform(m);
                _scaleY = MathUtils.getScaleYFromTransform(m);

            }
        }
        
        public float x
        {
            get
            {
                return _x;
            }
        }
        
        public float y
        {
            get
            {
                return _y;
            }
        }

        public float rotation
        {
            get
            {
                return _rotation;
            }
        }

        public float scaleX
        {
            get
            {
                return _scaleX;
            }
        }

        public float scaleY
        {
            get
            {
                return _scaleY;
            }
        }

        public bool visible
        {
            get
            {
                return _visible;
            }
        }
        
        public float alpha
        {
            get
            {
                return _alpha;
            }
        }
        
        public bool hasState
        {
            get
            {
                return _hasState;
            }
        }
    }
}
