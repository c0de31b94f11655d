/*
 * Holds one flipbook frame's duration, read from a binary Frame record or from XML, on top of the
 * child data handled by the base class.
 */
using Slingshot.LayoutData;
using System.Xml;
using Slingshot.Core;
using UnityEngine;

namespace Slingshot.Display
{
    public class FlipbookFrameDescription : DisplayElementContainerChildDescription, IFlipBookFrameDescription
    {
        private float _duration;
        
        public FlipbookFrameDescription(Frame frame) : base(frame)
        {
            _duration = frame._duration;
        }
        
        public FlipbookFrameDescription(XmlNode xml) : base(xml)
        {
            // The XML duration is read as an int and raised to at least 1, so a missing or 0 value
            // gives 1 and 3 stays 3. The binary path above takes its value without this clamp.
            _duration = Mathf.Max(XMLParseUtils.parseIntAttribute(xml, "duration", 1), 1);
        }
        
        public float duration
        {
            get
            {
                return _duration;
            }
        }
    }
}
