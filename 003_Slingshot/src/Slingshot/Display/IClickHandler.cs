/*
 * Receives click notifications, each delivered as an event object from the event dispatcher.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display {
    public interface IClickHandler {
        void onClick(IEvent mouseEvent);
    }

}
