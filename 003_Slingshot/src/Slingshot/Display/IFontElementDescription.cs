
/*
 * Describes a font library element: font name, size, and bold, italic and underline flags.
 */
namespace Slingshot.Display {
    public interface IFontElementDescription : ILibraryElementDescription {
        string fontName { get; }
        float size { get; }
        bool bold { get; }
        bool italic { get; }
        bool underline { get; }
    }
}
