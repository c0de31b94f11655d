/*
 * Exposes a settable maximum height for elements that are constrained vertically.
 */
namespace Slingshot.Display
{
    public interface IHeightConstraintHandler
    {
        float maxHeight { get; set;  }
    }
}
