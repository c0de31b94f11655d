/*
 * Receives mouse move events from the event dispatcher.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display {
    public interface IMouseMoveHandler {
        void onMouseMove(IEvent mouseEvent);
    }

}
