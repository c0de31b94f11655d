/*
 * Builds a device category from one XML definition node: its name, its scale factor and a list of
 * criteria made from its child elements. isValid is true as soon as any single criterion matches
 * the current device, so criteria combine with OR, and a category with no recognised children
 * never validates.
 */
using System.Collections.Generic;
using System;
using System.Xml;

namespace Slingshot.Core {

    public class DeviceCategory {

        public DeviceCategory(XmlNode categoryNode)
        {
            _criteria = new List<ICriteria>();

            _name = categoryNode.Attributes["name"].Value;
            // The scale factor is parsed with the invariant culture, so a value like 1.5 reads the
            // same on devices whose locale uses a comma as decimal separator.
            _scaleFactor = System.Convert.ToDouble(categoryNode.Attributes["scalefactor"].Value, System.Globalization.CultureInfo.InvariantCulture);

            XmlNodeList contentNodes = categoryNode.ChildNodes;
            foreach (XmlNode contentNode in contentNodes)
            {
                string name = contentNode.Name;
                // Only forceResForDevice, dpi, os and resX children become criteria; every other
                // child is skipped. A recognised child lacking a needed attribute makes the lookup
                // return null and the Value read throw.
                if (name == "forceResForDevice")
                {
                    _criteria.Add(new ForceResourceCriteria(contentNode.Attributes["name"].Value));
                }
                if (name == "dpi")
                {
                    _criteria.Add(new DPICriteria(Convert.ToUInt32(contentNode.Attributes["min"].Value), Convert.ToUInt32(contentNode.Attributes["max"].Value)));
                }
                if (name == "os")
                {
                    _criteria.Add(new OSCriteria(contentNode.Attributes["name"].Value));
                }
                if (name == "resX")
                {
                    _criteria.Add(new ResWidthCriteria(Convert.ToUInt32(contentNode.Attributes["min"].Value), Convert.ToUInt32(contentNode.Attributes["max"].Value)));
                }
            }
        }

        public bool isValid()
        {
            for (int i = 0; i < _criteria.Count; i++)
            {
                if (_criteria[i].matches())
                {
                    return true;
                }
            }
            return false;
        }

        private string _name;

        public string name
        {
            get
            {
                return _name;
            }
        }

        private double _scaleFactor;

        public double scaleFactor
        {
            get
            {
                return _scaleFactor;
            }
        }
        public string toString()
        {
            return "DeviceCategory{_name=" + _name + ",_scaleFactor=" + _scaleFactor + ",_criteria=" + _criteria + "}";
        }


        private List<ICriteria> _criteria;
    }
}
