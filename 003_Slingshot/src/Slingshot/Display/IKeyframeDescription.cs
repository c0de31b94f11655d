/*
 * Identifies a keyframe by its integer index and its label.
 */
namespace Slingshot.Display {
    public interface IKeyframeDescription {
        int index { get; }
        string label { get; }
    }
}
