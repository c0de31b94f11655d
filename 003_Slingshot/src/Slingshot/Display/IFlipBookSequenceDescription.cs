/*
 * Groups the frame references of one labelled flipbook sequence.
 */
namespace Slingshot.Display {
    public interface IFlipBookSequenceDescription {
        string label { get; }
        IFlipBookFrameDescription[] frameReferences { get; }
    }
}
