/*
 * Names the texture that an image description refers to.
 */
namespace Slingshot.Display
{
    public interface ITextureReferenceDescription
    {
        string name { get; }
    }
}
