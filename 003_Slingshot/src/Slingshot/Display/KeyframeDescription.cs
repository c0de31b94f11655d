/*
 * Holds a keyframe index and label that stay unset until initFromXml reads them from an XML
 * document's root element.
 */
using System.Xml;
namespace Slingshot.Display
{
    public class KeyframeDescription : IKeyframeDescription
    {
        private int _index;
        private string _label;
        
        public KeyframeDescription()
        {
        }

        /// <summary>
        /// Until this runs, index is 0 and label is null. Both attributes are required, and
        /// int.Parse throws on text that is not an integer.
        /// </summary>
        public void initFromXml(XmlDocument xml)
        {
            _index = int.Parse(xml.DocumentElement.Attributes["index"].Value);
            _label = xml.DocumentElement.Attributes["label"].Value;
        }
        
        public int index
        {
            get
            {
                return _index;
            }
        }

        public string label
        {
            get
            {
                return _label;
            }
        }
    }
}
