/*
 * Picks the device category from the definition elements of an XML document once, at construction,
 * and exposes it as currentCategory.
 */
using System.Xml;

namespace Slingshot.Core {

    public class DeviceCategoryBuilder {

        public DeviceCategoryBuilder(XmlDocument data)
        {
            _currentCategory = findDeviceCategory(data);
        }

        private DeviceCategory findDeviceCategory(XmlDocument xmlData)
        {
            DeviceCategory category = null;
            XmlNodeList nodes = xmlData.GetElementsByTagName("definition");
            foreach (XmlNode definitionNode in nodes)
            {
                DeviceCategory current = new DeviceCategory(definitionNode);
                // With 1024 MB of system memory or less, the first definition named mdpi is taken
                // and the search stops; otherwise the last definition whose criteria match wins,
                // and the result stays null when none matches.
                if (UnityEngine.SystemInfo.systemMemorySize <= 1024)
                {
                    if (current.name.Equals("mdpi"))
                    {
                        category = current;
                        break;
                    }
                }
                else
                {
                    if (current.isValid())
                    {
                       category = current;
                    }
                }
            }
            return category;
        }

        private DeviceCategory _currentCategory;

        public DeviceCategory currentCategory {
            get {
                return _currentCategory;
            }
        }
    }
}
