/*
 * Describes a tween animation: its duration, a flag for a duration measured in frames, and its
 * animated properties.
 */
using System.Collections.Generic;

namespace Slingshot.Display
{
    public interface ITweenAnimationDescription: IAnimationDescription, ILibraryElementDescription
    {
        bool durationIsInFrames { get; }
        float duration { get; }
        List<TweenAnimationProperty> properties { get; }
    }
}
