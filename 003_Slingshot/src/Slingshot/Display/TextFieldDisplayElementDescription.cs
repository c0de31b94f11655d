/*
 * Describes a text field's font name, size, colour, text and horizontal alignment from a binary
 * TextField record or XML attributes. Both constructors split a combined font string into size and
 * name through setFont, and map an alignment word through setHAlignment. They strip any '#' from
 * the colour before converting it with ColorUtils.HexToColor.
 */
using Slingshot.LayoutData;
using System.Xml;
using System.Text.RegularExpressions;
using Slingshot.Core;
using UnityEngine;
using Color = UnityEngine.Color;

namespace Slingshot.Display
{
	public class TextFieldDisplayElementDescription : DisplayElementDescription, ITextFieldDisplayElementDescription
	{
		private string _font;
		private Color _color;
		private string _text;
		private HAlignment _hAlignment;
		/// <summary>
		/// setFont always overwrites this -1 initializer, either with the parsed size or with -1
		/// again.
		/// </summary>
		private float _size = -1;
		
		public TextFieldDisplayElementDescription(TextField textField) : base(textField)
		{
            setFont(textField._font);
            _text = textField._textString;
            setHAlignment(textField._hAlignment);
            // Every '#' is removed before conversion, so "#FF0000" reaches HexToColor as "FF0000".
            _color = ColorUtils.HexToColor(textField._color.Replace("#", string.Empty));
		}
		
		public TextFieldDisplayElementDescription(XmlNode xml): base (xml)
		{
            setFont(XMLParseUtils.parseStringAttribute(xml, "font", null));
            _text = XMLParseUtils.parseStringAttribute(xml, "textString", null);
            setHAlignment(XMLParseUtils.parseStringAttribute(xml, "hAlignment", null));
            _color = ColorUtils.HexToColor(XMLParseUtils.parseStringAttribute(xml, "color", null).Replace("#", string.Empty));
		}
		
		public string font
		{
			get
			{
				return _font;
			}
		}
		
		public Color color
		{
			get
			{
				return _color;
			}
		}
		
		public string text
		{
			get
			{
				return _text;
			}
		}
		
		public HAlignment hAlignment
		{
			get
			{
				return _hAlignment;
			}
		}
		
		public float size
		{
			get
			{
				return _size;
			}
		}

        /// <summary>
        /// Example: "12Arial*bold" is cut to "12Arial", the number match is "12", the name becomes
        /// "Arial" and the size 12. A null fontText throws at LastIndexOf.
        /// </summary>
        private void setFont(string fontText)
        {
            int indexFontStyle = fontText.LastIndexOf('*');
            if(indexFontStyle > -1)
            {
                fontText =  fontText.Remove(indexFontStyle);
            }

            // Remove(0, length) drops that many leading characters, so the size digits are
            // expected at the front of the string. With no digits the match is empty, the name is
            // kept whole and the size ends up -1.
            string fontSize = Regex.Match(fontText, @"[0-9\.]+").Value;
            _font = fontText.Remove(0, fontSize.Length);
            // TryParse here uses the current culture and sets _size to 0 when it fails, so the -1
            // must be restored explicitly.
            if (!float.TryParse(fontSize, out _size))
            {
                _size = -1;
            }
        }

        /// <summary>
        /// A value other than center, left or right leaves _hAlignment unchanged, and a null value
        /// throws at Equals.
        /// </summary>
        private void setHAlignment(string hAlignment)
        {
            if (hAlignment.Equals("center")) _hAlignment = HAlignment.Center;
            else if (hAlignment.Equals("left")) _hAlignment = HAlignment.Left;
            else if (hAlignment.Equals("right")) _hAlignment = HAlignment.Right;
        }
	}
}
