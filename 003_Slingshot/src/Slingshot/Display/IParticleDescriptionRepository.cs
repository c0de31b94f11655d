/*
 * Looks up a particle description as an XML node, by name and library.
 */
using System.Xml;

namespace Slingshot.Display
{
    public interface IParticleDescriptionRepository
    {
        XmlNode getParticleDescription(string name, string library);
    }
}
