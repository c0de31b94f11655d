/*
 * Describes a particle element through a single descriptor string.
 */
namespace Slingshot.Display
{
    public interface IParticleDisplayElementDescription: IDisplayElementDescription, ILibraryElementDescription
    {
        string descriptor { get; }
    }
}
