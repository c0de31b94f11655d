/*
 * Holds a loaded XML resource as raw bytes and parses it on demand. On completion it stores the
 * loader's data and clears the loader before the base marks the asset ready. Each getXml call
 * parses the stored bytes into a new XmlDocument, with external resolution disabled, and returns
 * null if no data has arrived yet.
 */
using System.Xml;
using System.IO;

namespace Slingshot.Assets
{
	public class XMLAsset: Asset, IXMLAsset
	{
        private byte[] _binaryData;

        public XMLAsset(string name):base(name, "xml"){	}

        protected override void handleLoadingCompleted()
        {
            _binaryData = (byte[])_resourceLoader.getData();
            _resourceLoader.clearData();
            base.handleLoadingCompleted();
        }

        public override void release()
        {
            base.release();
        }

        public XmlNode getXml()
        {
            return (loadXmlUsingResourceLoader());
        }

        private XmlDocument loadXmlUsingResourceLoader()
        {
            XmlDocument xml = null;
            
            // check for loaded data
            if (_binaryData == null)
                return null;
            
            // parse the loaded byte[] array 
            using (var memoryStream = new MemoryStream(_binaryData))
            {
                xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(memoryStream);
            }
            return xml;
        }   
    }
} // namespace Slingshot.Assets
