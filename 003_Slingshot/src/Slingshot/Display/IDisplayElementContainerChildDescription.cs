
/*
 * Adds an x/y position and a transform matrix to a child description placed inside a container.
 */
namespace Slingshot.Display
{
    public interface IDisplayElementContainerChildDescription : IDisplayChildDescription, IReferenceDescription
    {
        float x { get; }
        float y { get; }
        Core.Matrix transform { get; }

    }
}
