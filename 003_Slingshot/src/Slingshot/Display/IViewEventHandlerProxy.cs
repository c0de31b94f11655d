/*
 * An event handler that can copy its registered events onto another handler.
 */
namespace Slingshot.Display
{
    public interface IViewEventHandlerProxy : IViewEventHandler
    {
        void copyEventsToEventHandler(IViewEventHandler handler);
    }
}
