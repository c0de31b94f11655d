/*
 * Names a display library, returns its element descriptions by reference string, and gives their
 * count.
 */
using Slingshot.Assets;

namespace Slingshot.Display
{
    public interface IDisplayLibraryDescription
    {
        ILibraryElementDescription getDescriptionByReference(string reference);
        string name { get; }
        int numDescriptions { get; }
    }
}
