/*
 * Stores a named set of typed instance parameters, plus a type string and a mutex string. The set
 * is read from a binary Params record or an XML node. Values are boxed into one dictionary as
 * float, bool, int or string depending on each entry's declared type, and the getters read them
 * back. hasParam treats a key holding null as absent, so the getters fall back to their default in
 * that case.
 */
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using Slingshot.LayoutData;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class InstanceParamsGroup : IInstanceParamsGroup
    { 
        /// <summary>
        /// Keys are parameter names, and a repeated name overwrites the earlier value because both
        /// constructors assign through the indexer.
        /// </summary>
        private Dictionary<string, object> _params;
        private string _paramsType;
        private string _mutex;
        
        public InstanceParamsGroup(Params paramsData)
        {
            // One Param instance is passed to every Get_param call, and its name, type and value
            // are copied to locals before the next call.
            Param param = new Param();
            _params = new Dictionary<string, object>();
            _paramsType = paramsData._type;
            _mutex = paramsData._mutex;
            for (int i = 0; i < paramsData._paramLength; i ++)
            {
                param = paramsData.Get_param(param, i);
                
                string key = param._name;
                string type = param._type;
                string value = param._value;
                
                switch(type)
                {
                case "number":
                    // The number parse uses the invariant culture. The parse calls throw on malformed
                    // text. Unknown types are stored as raw strings.
                    _params[key] = float.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "boolean":
                    // bool.Parse accepts only true or false, ignoring case and surrounding
                    // whitespace; anything else throws.
                    _params[key] = bool.Parse(value);
                    break;
                case "int":
                    // int.Parse here uses the current culture, unlike the number case.
                    _params[key] =  int.Parse(value);
                    break;
                default:
                    _params[key] = value;
                    break;
                }
            }
        }
        
        public InstanceParamsGroup(XmlNode xml)
        {
            _params = new Dictionary<string, object>();
            _paramsType = XMLParseUtils.parseStringAttribute(xml, "type", null);
            _mutex = XMLParseUtils.parseStringAttribute(xml, "mutex", null);
            if (xml != null)
            {
                XmlNodeList paramList = xml.ChildNodes;
                int paramCount = paramList.Count;
                for (int i = 0; i < paramCount; i++)
                {
                    string name = XMLParseUtils.parseStringAttribute(paramList[i], "name", null);
                    string type = XMLParseUtils.parseStringAttribute(paramList[i], "type", null);
                    object value = null;
                    // An unlisted type leaves value null, and hasParam then reports the key as
                    // absent.
                    switch (type)
                    {
                        case "number":
                            value = XMLParseUtils.parseNumberAttribute(paramList[i], "value", 0);
                            break;
                        case "string":
                            value = XMLParseUtils.parseStringAttribute(paramList[i], "value", null);
                            break;
                        case "boolean":
                            value = XMLParseUtils.parseBooleanAttribute(paramList[i], "value", false);
                            break;
                        case "int":
                            value = XMLParseUtils.parseIntAttribute(paramList[i], "value", 0);
                            break;
                    }
                    // If the name lookup yields null, the dictionary indexer throws
                    // ArgumentNullException.
                    _params[name] = value;
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed value as stored, or defaultValue when the key is missing or holds
        /// null.
        /// </summary>
        public object getParam(string key, object defaultValue = null)
        {
            if (hasParam(key))
            {
                return _params[key];
            }
            return defaultValue;
        }
        
        /// <summary>
        /// The cast unboxes, so the stored object must be exactly a float. A param stored as int or
        /// string throws InvalidCastException instead of converting.
        /// </summary>
        public float getFloatParam(string key, float defaultValue = 0.0f)
        {
            if (hasParam(key))
            {
                return (float)_params[key];
            }
            return defaultValue;
        }
        
        /// <summary>
        /// Likewise this unboxing needs a stored int; a number param stored as float throws
        /// InvalidCastException.
        /// </summary>
        public int getIntParam(string key, int defaultValue = 0)
        {
            if (hasParam(key))
            {
                return (int)_params[key];
            }
            return defaultValue;
        }
        
        /// <summary>
        /// Both checks are needed because the XML constructor can store null for an unlisted type.
        /// </summary>
        public bool hasParam(string key)
        {
            return _params.ContainsKey(key) && _params[key] != null;
        }
        
        public string paramsType
        {
            get
            {
                return _paramsType;
            }
        }

        public string mutex
        {
            get
            {
                return _mutex;
            }
        }
    }
}
