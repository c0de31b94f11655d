/*
 * Gives a referenced item a start time, a duration and a target name within a display state.
 */
namespace Slingshot.Display
{
    public interface IDisplayStateReference : IReferenceDescription
    {
        float startTime { get; }
        string target { get; }
        float duration { get; }
    }
}
