/*
 * Text view whose font, font size and padding are scaled by the display's aspect ratios. setup
 * stores the font name and size and sizes the text element before running the base setup.
 * initialize later applies the font and allows wrapping. Fonts come from FontsManager, and font
 * sizes and paddings are stored already multiplied by the matching ratio.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Game;

namespace Slingshot.Display
{
    public class CustomTextView : TextView
    {
        private float _xPadding;
        private float _yPadding;
        public string _fontName;
        public int _fontSize;

		public CustomTextView ()
		{
		}

		/// <summary>
		/// Stores the font name and size first so that initialize, which reads them, applies these
		/// values; the text element itself is set up with the unscaled fontSize.
		/// </summary>
		public void setup (float width, float height, int fontSize = 15, string name = null, string fontName="body", bool isInteractive = false)
        {
            _fontName = fontName;
            _fontSize = fontSize;

            (_textElement as TextElement).setup(width, height, fontSize);
            base.setup(name, false);
        }

        public override void initialize()
        {
            base.initialize();
            setFont(_fontName);
            // Text wraps across lines by default.
            setSingleLine(false);
        }

        public void setWidth(float width)
        {
            element.width = width;
        }

        public void setFont(string fontName)
        {
            FontProperty fontProperty = FontsManager.current.getIndirectionDictionary(fontName);
            (_textElement as TextElement).font = fontProperty.font;

            // Only fonts tagged "custom" get the font's own material. The size then uses the
            // property's size when it is positive, otherwise the view's _fontSize, multiplied by
            // heightAspectRatio: 15 at a ratio of 1.3 gives 19.5, rounded up to 20.
            if (string.Equals(fontProperty.fontType, "custom"))
            {
                _textElement.textComponent.material = fontProperty.font.material;
            }

            // Mathf.CeilToInt() to insure that we never get a poorly scalled text where one pixel is cut off.
            _textElement.textComponent.fontSize = Mathf.CeilToInt((fontProperty.fontSize > 0? fontProperty.fontSize : _fontSize) * DisplayGlobalContext.heightAspectRatio);
        }

        public void setTextAlignment(FTUEAlignment alignment)
        {
            // The cast relies on FTUEAlignment values matching TextAnchor's numbering.
            _textElement.textComponent.alignment = (TextAnchor)alignment;
        }

        public float xPadding
        {
            get { return _xPadding; }
            // Stored already scaled, so the getter returns the scaled value: setting 10 at a
            // widthAspectRatio of 2 reads back 20.
            set { _xPadding = value * DisplayGlobalContext.widthAspectRatio; }
        }

        public float yPadding
        {
            get { return _yPadding; }
            set { _yPadding = value * DisplayGlobalContext.heightAspectRatio; }
        }

        public float width
        {
            get { return element.width; }
        }

        public float height
        {
            get
            {
                return element.height;
            }
        }
    }
}
