using Slingshot.Assets;
using MSlots.Proto2D;

namespace Slingshot.Display
{
    public interface IDisplayLibraryDescription
    {
        /// <summary>
        /// Lookup by reference string within this one library.
        /// </summary>
        ILibraryElementDescription getDescriptionByReference(string reference);
        string name { get; }
        int numDescriptions { get; }
    }
}
