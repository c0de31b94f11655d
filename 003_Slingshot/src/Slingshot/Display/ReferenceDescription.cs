/*
 * Holds a reference string and a library string for a linked element. Constructors for tweens,
 * children and frames copy the record's reference. The particle and static constructors set
 * nothing, and only the XML constructor can set the library.
 */
using Slingshot.LayoutData;
using System.Xml;

namespace Slingshot.Display
{
    public class ReferenceDescription
    {
        private string _reference;
        private string _library;

        public ReferenceDescription(TweenRef tween)
        {
            _reference = tween._reference;
        }
        
        /// <summary>
        /// Both fields stay null for particle and static references.
        /// </summary>
        public ReferenceDescription(ParticleRef particle)
        {
        }
        
        public ReferenceDescription(StaticRef staticData)
        {
        }
        
        public ReferenceDescription(Child child)
        {
            _reference = child._reference;
        }
        
        public ReferenceDescription(Frame frame)
        {
            _reference = frame._reference;
        }

        /// <summary>
        /// Each attribute is optional; a missing one leaves its field null.
        /// </summary>
        public ReferenceDescription(XmlNode xml)
        {
            if (xml.Attributes["reference"] != null) _reference = xml.Attributes["reference"].Value;
            if (xml.Attributes["library"] != null) _library = xml.Attributes["library"].Value;
        }
        
        public string reference
        {
            get
            {
                return _reference;
            }
        }

        public string library
        {
            get
            {
                return _library;
            }
        }
    }
}
