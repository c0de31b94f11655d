/*
 * Declares an empty class that has no members and holds no state.
 */
namespace Lanmefen.Editor.Utilities {

public class EditorProjectPrefs {

}

}
