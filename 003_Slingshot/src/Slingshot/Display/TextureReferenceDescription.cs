/*
 * Holds a texture's name, taken from a binary Texture record or from an XML node's name attribute.
 */
using Slingshot.LayoutData;
using System.Xml;
namespace Slingshot.Display
{  
    public class TextureReferenceDescription : ITextureReferenceDescription
    {
        private string _name;
        
        public TextureReferenceDescription(XmlNode xml)
        {
            // The name attribute is required; if it is missing, Attributes["name"] is null and the
            // .Value access throws.
            _name = xml.Attributes["name"].Value;
        }

        public TextureReferenceDescription(Texture _texture)
        {
            _name = _texture._name;
        }
        
        public string name
        {
            get
            {
                return _name;
            }
        }
    }
}
