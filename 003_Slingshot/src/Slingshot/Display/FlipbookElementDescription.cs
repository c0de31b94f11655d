/*
 * Builds a flipbook description from either a binary layout Flipbook record or an XML node. It
 * keeps the frame rate and one sequence description per stored sequence. Each sequence becomes a
 * FlipbookSequenceDescription, which in turn builds its own frame descriptions, so constructing
 * this object builds the whole sequence and frame tree at once.
 */
using Slingshot.LayoutData;
using System.Xml;
using Slingshot.Core;

namespace Slingshot.Display
{
    public class FlipbookElementDescription : DisplayElementDescription, IFlipbookDisplayElementDescription
    {
        private int _fps;
        private IFlipBookSequenceDescription[] _sequences;

        public FlipbookElementDescription(Flipbook flipbook) : base(flipbook)
        {
            // If the stored rate has a fraction, the cast drops it, so 29.97 becomes 29.
            _fps = (int) flipbook._fps;
            _sequences = new IFlipBookSequenceDescription[flipbook._sequences._sequenceLength];
            // One Sequence instance is handed to every Get_sequence call, and each sequence
            // description reads its label and frames from it right away.
            Sequence sequence = new Sequence();
            for (int i = 0; i < _sequences.Length; i++)
            {
                _sequences[i] = new FlipbookSequenceDescription(flipbook._sequences.Get_sequence(sequence, i));
            }
        }

        public FlipbookElementDescription(XmlNode xml) : base(xml)
        {
            _fps = XMLParseUtils.parseIntAttribute(xml, "fps", 0);
            XmlNode xmlSequences = xml["sequences"];
            // Without a sequences child, _sequences stays null and the sequences property returns
            // null rather than an empty array.
            if (xmlSequences != null)
            {
                XmlNodeList sequenceNodes = xmlSequences.ChildNodes;
                // Every child node of the sequences element counts as one sequence, kept in
                // document order.
                _sequences = new IFlipBookSequenceDescription[sequenceNodes.Count];
                for (int i = 0; i < sequenceNodes.Count; i++)
                {
                    _sequences[i] = new FlipbookSequenceDescription(sequenceNodes[i]);
                }
            }
        }

        public int fps
        {
            get
            {
                return _fps;
            }
        }

        public IFlipBookSequenceDescription[] sequences
        {
            get
            {
                return _sequences;
            }
        }
    }
}
