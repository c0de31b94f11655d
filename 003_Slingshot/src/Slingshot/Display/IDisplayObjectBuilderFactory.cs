/*
 * Creates a display object builder for a description, with an optional instance name.
 */
namespace Slingshot.Display {
    public interface IDisplayObjectBuilderFactory {
        IDisplayObjectBuilder createBuilderForDescription(IDisplayElementDescription description, string instanceName = null);
    }
}
