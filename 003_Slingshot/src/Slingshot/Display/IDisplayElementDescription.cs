/*
 * Describes a library element's size and top-left offset. It also carries settable values taken
 * from the parent (alpha, anchors, scales, width and height allocations, a backer flag and a blend
 * mode), which callers can write onto the description.
 */
using Slingshot.Core;

namespace Slingshot.Display
{
    public interface IDisplayElementDescription : ILibraryElementDescription
    {
        float width { get; }
        float height { get; }
        float left { get; }
        float top { get; }

        float parentAlpha { get; set; }
        float parentAnchorX { get; set; }
        float parentAnchorY { get; set; }
        float parentScaleX { get; set; }
        float parentScaleY { get; set; }

        float parentWidthAllocation { get; set; }
        float parentHeightAllocation { get; set; }

        bool isParentBacker { get; set; }
        string parentTextureBlendMode { get; set; }
    }
}
