/*
 * Receives the start and the end of a press, without any event data.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display {
    public interface IPressHandler {
        void onPressStart();
        void onPressEnd();
    }

}
