/*
 * Adds a duration to a flipbook frame, which is also a positioned child description.
 */
namespace Slingshot.Display {
    public interface IFlipBookFrameDescription : IDisplayChildDescription, IDisplayElementContainerChildDescription, IReferenceDescription {
        float duration { get; }
    }
}
