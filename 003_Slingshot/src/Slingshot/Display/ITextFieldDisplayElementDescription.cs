/*
 * Describes a text field: font, Unity color, text, horizontal alignment and size.
 */
using UnityEngine;

namespace Slingshot.Display
{
    public interface ITextFieldDisplayElementDescription : IDisplayElementDescription, ILibraryElementDescription
    {
        string font { get; }
        Color color { get; }
        string text { get; }
        HAlignment hAlignment { get; }
        float size { get; }
    }
}
