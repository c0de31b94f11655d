/*
 * Describes a library font by name, size and bold, italic and underline flags, taken from XML
 * attributes or from a binary Font record. The base LibraryElementDescription constructor runs
 * first and records the element's name and type.
 */
using Slingshot.LayoutData;
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class FontElementDescription : LibraryElementDescription, IFontElementDescription
    {
        private string _fontName;
        private float _size;
        private bool _bold;
        private bool _italic;
        private bool _underline;

        public FontElementDescription(XmlNode xml) : base(xml)
        {
            // All five attributes are required here, because a missing one yields a null attribute
            // and the .Value access throws.
            _fontName = xml.Attributes["fontName"].Value;
            // The size is read with the invariant culture, whatever the locale's separator.
            _size = float.Parse(xml.Attributes["size"].Value, System.Globalization.CultureInfo.InvariantCulture);
            _bold = BooleanUtils.getBoolean(xml.Attributes["bold"].Value);
            _italic = BooleanUtils.getBoolean(xml.Attributes["italic"].Value);
            _underline = BooleanUtils.getBoolean(xml.Attributes["underline"].Value);
        }

        public FontElementDescription(Font font) : base(font)
        {
            // This name comes from font._name, the same field the base constructor stores as the
            // library element name.
            _fontName = font._name;
            _size = font._size;
            _bold = font._bold;
            _italic = font._italic;
            _underline = font._underline;
        }

        public string fontName
        {
            get
            {
                return _fontName;
            }
        }

        public float size
        {
            get
            {
                return _size;
            }
        }

        public bool bold
        {
            get
            {
                return _bold;
            }
        }

        public bool italic
        {
            get
            {
                return _italic;
            }
        }

        public bool underline
        {
            get
            {
                return _underline;
            }
        }
    }
}
