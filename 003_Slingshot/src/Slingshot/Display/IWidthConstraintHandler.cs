/*
 * Exposes a settable maximum width for elements that are constrained horizontally.
 */
namespace Slingshot.Display
{
    public interface IWidthConstraintHandler
    {
        float maxWidth { get; set; }
    }
}
