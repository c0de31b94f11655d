/*
 * Describes a container element: its child descriptions and its display states, which are found by
 * name, plus a step that fills child tweens from a library.
 */
using Slingshot.Assets;

namespace Slingshot.Display
{
    public interface IDisplayElementContainerDescription : IDisplayElementDescription, ILibraryElementDescription
    {
        IDisplayElementContainerChildDescription[] children { get; }
        IDisplayStateDescription getDisplayStateDescriptionByName(string name);
        void populateChildTweensFromLibrary(IDisplayLibraryDescription library);
    }
}
