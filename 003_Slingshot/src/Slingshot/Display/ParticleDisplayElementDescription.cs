/*
 * Describes a particle element by a descriptor string, taken from a binary Particle record or from
 * the XML descriptor attribute.
 */
using Slingshot.LayoutData;
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class ParticleDisplayElementDescription : DisplayElementDescription, IParticleDisplayElementDescription
    {
        private string _descriptor = string.Empty;

        public ParticleDisplayElementDescription(Particle particle) : base(particle) 
        {
            _descriptor = particle._descriptor;
        }
        
        public ParticleDisplayElementDescription(XmlNode xml) : base(xml) 
        {
            // This replaces the empty-string initializer with whatever the helper returns, which
            // is the null default when it finds no value.
            _descriptor = XMLParseUtils.parseStringAttribute(xml, "descriptor", null);
        }
        
        public string descriptor
        {
            get
            {
                return _descriptor;
            }
        }
    }
}
