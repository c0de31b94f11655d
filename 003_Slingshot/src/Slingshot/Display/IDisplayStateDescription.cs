/*
 * Lists the static, particle and tween-animation references of a display state. Tween animations
 * can be filled in from a library and fetched by their expected target name.
 */
using Slingshot.Assets;

namespace Slingshot.Display
{
    public interface IDisplayStateDescription: ILibraryElementDescription
    {
        StaticDisplayStateReference[] staticReferences { get; }
        DisplayStateReference[] particleReferences { get; }
        DisplayStateReference[] tweenAnimationReferences { get; }
        void populateTweenAnimationsFromLibrary(IDisplayLibraryDescription library);
        ITweenAnimationDescription getTweenAnimationByExpectedTargetName(string name);
    }
}
