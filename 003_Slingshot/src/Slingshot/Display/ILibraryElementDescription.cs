/*
 * Basic identity of a library element: its type, its name and the library it belongs to.
 */
namespace Slingshot.Display
{
    public interface ILibraryElementDescription
    {
        string type { get; }
        string name { get; }
        string library { get; }
    }
}
