/*
 * Describes one labelled flipbook sequence as an array of frame descriptions, built either from a
 * binary Sequence record or from an XML node. Frame order differs between the two sources because
 * only the binary path reverses the array.
 */
using System.Xml;
using Slingshot.LayoutData;
using System;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class FlipbookSequenceDescription : IFlipBookSequenceDescription
    {
        private string _label;
        private IFlipBookFrameDescription[] _frameReferences;
        
        public FlipbookSequenceDescription(Sequence sequence)
        {
            _label = sequence._label;
            _frameReferences = new IFlipBookFrameDescription[sequence._frameLength];
            Frame frame = new Frame();
            for (int i = 0; i < _frameReferences.Length; i++)
            {
                _frameReferences[i] = new FlipbookFrameDescription(sequence.Get_frame(frame, i));
            }
            // After the reversal the last stored frame sits at index 0, so binary frames end up
            // opposite to their stored order.
            Array.Reverse(_frameReferences);
        }

        public FlipbookSequenceDescription(XmlNode xml)
        {
            // A missing label attribute makes Attributes["label"] null, and the .Value access then
            // throws.
            _label = xml.Attributes["label"].Value;
            // GetElementsByTagName matches frame elements at any depth below this node, in
            // document order.
            XmlNodeList frames = ((XmlElement)xml).GetElementsByTagName("frame");
            _frameReferences = new IFlipBookFrameDescription[frames.Count];
            for (int i = 0; i < frames.Count; i++)
            {
                _frameReferences[i] = new FlipbookFrameDescription(frames[i]);
            }
        }
        
        public string label
        {
            get
            {
                return _label;
            }
        }
        
        public IFlipBookFrameDescription[] frameReferences
        {
            get
            {
                return _frameReferences;
            }
        }
    }
}
