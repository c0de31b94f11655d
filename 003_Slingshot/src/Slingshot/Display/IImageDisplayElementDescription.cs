/*
 * Describes an image element: its texture reference and nine-slice data. It also carries settable
 * values for scaled frame X and Y, a cascaded size allocation flag, width and height allocation
 * scales, and a blend mode, all of which can be changed on the description.
 */
using UnityEngine.UI;
using Slingshot.Assets;

namespace Slingshot.Display
{
    public interface IImageDisplayElementDescription : IDisplayElementDescription, ILibraryElementDescription
    {
        ITextureReferenceDescription textureReference { get; }
        NineSliceData nineSliceData { get; }
        float scaledFrameX { get; set;  }
        float scaledFrameY { get; set; }
        bool cascadedSizeAllocation { get; set;  }
        float widthAllocationScale { get; set; }
        float heightAllocationScale { get; set; }
        string blendMode { get; set; }
    }
}
