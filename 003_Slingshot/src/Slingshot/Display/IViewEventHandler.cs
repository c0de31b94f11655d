/*
 * Manages string-keyed event listeners on a view and triggers events with optional data, bubbling
 * and data clearing. unbindAllEvents removes every binding.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine.UI;
namespace Slingshot.Display {
    public interface IViewEventHandler {
        void addListener(string eventType, EventCallback callback);
        void removeListener(string eventType, EventCallback callback);
        bool hasBoundEvent(string eventType);
        void unbindAllEvents();

        void triggerEvent(string eventType, object eventData = null, bool bubbles = false,
            bool clearData = true);
    }
}
