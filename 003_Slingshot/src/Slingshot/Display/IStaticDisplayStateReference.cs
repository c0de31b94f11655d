/*
 * A static display state reference: a hasState flag plus position, scale, rotation, visibility and
 * alpha values for its target.
 */
namespace Slingshot.Display
{
    public interface IStaticDisplayStateReference: IDisplayStateReference, IReferenceDescription
    {
        bool hasState { get; }
        float x { get; }
        float y { get; }
        float scaleX { get; }
        float scaleY { get; }
        float rotation { get; }
        bool visible { get; }
        float alpha { get; }
    }
}
