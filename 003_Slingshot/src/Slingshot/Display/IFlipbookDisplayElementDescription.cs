/*
 * Describes a flipbook element by its frame rate and its labelled frame sequences.
 */
namespace Slingshot.Display {
    public interface IFlipbookDisplayElementDescription : IDisplayElementDescription, ILibraryElementDescription {
        int fps { get; }
        IFlipBookSequenceDescription[] sequences { get; }
    }
}
