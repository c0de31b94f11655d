/*
 * Reads a text field style from XML: numeric alignments, gradient fill type, rotation and spread
 * method, flags for resizing font and reducing line spacing, and comma-separated lists for
 * baseline shift, gradient alphas, colours and ratios. The base LibraryElementDescription takes
 * the name and tag type first, then initFromXml fills the style fields. Every field has a public
 * setter, so values can be changed after parsing.
 */
using Slingshot.LayoutData;
using System.Xml;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class TextFieldStyleDescription : LibraryElementDescription
    {
        /// <summary>
        /// Fields are protected, so subclasses can read and write them directly without going
        /// through the properties.
        /// </summary>
        protected float _verticalAlignment;
        protected float _horizontalAlignment;
        protected List<float> _baselineShift;
        protected string _gradientFillType;
        protected List<float> _gradientAlphas;
        protected List<uint> _gradientColors;
        protected List<uint> _gradientRatios;
        protected float _gradientRotation;
        protected string _gradientSpreadMethod;
        protected bool _resizeFontIfNeeded;
        protected bool _reduceLineSpacingIfNeeded;

        public TextFieldStyleDescription(XmlNode xml) : base(xml)
        {
            // Runs after the base constructor, so name and type are already set when the style
            // fields are parsed.
            initFromXml(xml);
        }

        private void initFromXml(XmlNode xml)
        {
            // Attribute names are all lowercase here, and each missing attribute falls back to the
            // default passed in.
            _verticalAlignment = XMLParseUtils.parseNumberAttribute(xml, "verticalalignment", 0);
            _horizontalAlignment = XMLParseUtils.parseNumberAttribute(xml, "horizontalalignment", 0);
            _gradientFillType = XMLParseUtils.parseStringAttribute(xml, "gradientfilltype", null);
            _gradientRotation = XMLParseUtils.parseNumberAttribute(xml, "gradientrotation", 0);
            _gradientSpreadMethod = XMLParseUtils.parseStringAttribute(xml, "gradientspreadmethod", null);
            _resizeFontIfNeeded = XMLParseUtils.parseBooleanAttribute(xml, "resizefontifneeded", false);
            _reduceLineSpacingIfNeeded = XMLParseUtils.parseBooleanAttribute(xml, "reducelinespacingifneeded", false);

            List<string> stringList;
            int i;
            // A list is created only when the helper returns non-null; otherwise the field stays
            // null and its getter returns null.
            stringList = XMLParseUtils.parseCommaSeparatedAttribute(xml, "baselineshift");
            if (stringList != null)
            {
                _baselineShift = new List<float>();
                // float.Parse uses the invariant culture and throws on any malformed entry.
                for (i = 0; i < stringList.Count; i++) _baselineShift.Add(float.Parse(stringList[i], System.Globalization.CultureInfo.InvariantCulture));
            }
            stringList = XMLParseUtils.parseCommaSeparatedAttribute(xml, "gradientalphas");
            if (stringList != null)
            {
                _gradientAlphas = new List<float>();
                for (i = 0; i < stringList.Count; i++) _gradientAlphas.Add(float.Parse(stringList[i], System.Globalization.CultureInfo.InvariantCulture));
            }
            stringList = XMLParseUtils.parseCommaSeparatedAttribute(xml, "gradientcolors");
            if (stringList != null)
            {
                _gradientColors = new List<uint>();
                // uint.Parse uses default integer parsing, so each colour must be a plain decimal
                // number such as 16711680. A hex form such as 0xFF0000, or a negative value,
                // throws.
                for (i = 0; i < stringList.Count; i++) _gradientColors.Add(uint.Parse(stringList[i]));
            }
            stringList = XMLParseUtils.parseCommaSeparatedAttribute(xml, "gradientratios");
            if (stringList != null)
            {
                _gradientRatios = new List<uint>();
                for (i = 0; i < stringList.Count; i++) _gradientRatios.Add(uint.Parse(stringList[i]));
            }
        }

        public float verticalAlignment 
        {
            get { return _verticalAlignment; }
            set { _verticalAlignment = value; }
        }

        public float horizontalAlignment 
        {
            get { return _horizontalAlignment; }
            set { _horizontalAlignment = value; }
        }

        public List<float> baselineShift 
        {
            get { return _baselineShift; }
            set { _baselineShift = value; }
        }

        public string gradientFillType 
        {
            // null and empty string are treated as one value: the getter turns null into "", and
            // the setter stores "" as null.
            get { return _gradientFillType == null ? string.Empty : _gradientFillType; }
            set { _gradientFillType = value == string.Empty ? null : value; }
        }

        public List<float> gradientAlphas 
        {
            get { return _gradientAlphas; }
            set { _gradientAlphas = value; }
        }

        public List<uint> gradientColors 
        {
            get { return _gradientColors; }
            set { _gradientColors = value; }
        }

        public List<uint> gradientRatios 
        {
            get { return _gradientRatios; }
            set { _gradientRatios = value; }
        }

        public float gradientRotation
        {
            get { return _gradientRotation; }
            set { _gradientRotation = value; }
        }

        public string gradientSpreadMethod
        {
            get { return _gradientSpreadMethod == null ? string.Empty : _gradientSpreadMethod; }
            set { _gradientSpreadMethod = value == string.Empty ? null : value; }
        }

        public bool resizeFontIfNeeded
        {
            get { return _resizeFontIfNeeded; }
            set { _resizeFontIfNeeded = value; }
        }

        public bool reduceLineSpacingIfNeeded
        {
            get { return _reduceLineSpacingIfNeeded; }
            set { _reduceLineSpacingIfNeeded = value; }
        }
    }
}
