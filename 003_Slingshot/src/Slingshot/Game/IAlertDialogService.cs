using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

namespace Slingshot.Game {
	/**
	 * Instances of this service shall wrap either/both native or/and m3 dialog services.
	 * It shall handle/delegate the dialogs on behalf of the wrapped service(s) and make
	 * sure they work together seamlessly.
	 */
    public interface IAlertDialogService {
        /// <summary>
        /// The trailing underscore is needed because event is a C# keyword.
        /// </summary>
        void handleNativeDialogEvent(DialogEvent event_);
    }
}
