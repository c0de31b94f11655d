/*
 * Receives mouse over and mouse out events as a pair of callbacks.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display {
    public interface IMouseOverOutHandler {
        void onMouseOver(IEvent mouseEvent);
        void onMouseOut(IEvent mouseEvent);
    }

}
