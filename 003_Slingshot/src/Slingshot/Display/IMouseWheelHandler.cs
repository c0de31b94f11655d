/*
 * Receives mouse wheel events from the event dispatcher.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display {
    public interface IMouseWheelHandler {
        void onMouseWheel(IEvent mouseEvent);
    }

}
