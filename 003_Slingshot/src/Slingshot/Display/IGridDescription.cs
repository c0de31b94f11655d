/*
 * Describes a grid layout: entries per stack, the maximum stack width and height, and Point values
 * for margins, spacing and entry size.
 */
namespace Slingshot.Display {
    public interface IGridDescription {
        int entriesPerStack { get; }
        float maxStackWidth { get; }
        float maxStackHeight { get; }
        Point entryMargins { get; }
        Point stackMargins { get; }
        Point entrySpacing { get; }
        Point stackSpacing { get; }
        Point entrySize { get; }
    }
}
