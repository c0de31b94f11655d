/*
 * Base for dialogs shown by UIDialogViewManager. Placement calls (front or behind) can come before
 * the element exists; they are remembered in flags and applied in assignElement. Closing raises
 * "Dialog_Closing" and then "Dialog_Closed", which the manager listens for to remove the dialog,
 * and also fires the static closed signal. Dialogs that implement IPauseableDialogView also report
 * opening and closing on the context dispatcher.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
	public class UIDialogView : MediatedUIView, IDialog
	{
		/// <summary>
		/// Static, so one listener sees every dialog opened or closed across all managers.
		/// </summary>
		public static Signal<UIDialogView> _dialogOpened = new Signal<UIDialogView>();
		public static Signal<UIDialogView> _dialogClosed = new Signal<UIDialogView>();
        
        [Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher _eventDispatcher{ get; set; }

		private bool _openedInFront;
		private bool _openedBehind;
		private bool _isFullScreen;
		
		public override void setup(string name = null, bool isFullScreen = false)
		{
			// isFullScreen is kept here for the manager's cover handling; the base always receives
			// false.
			base.setup(name, false);
			_openedInFront = false;
			_isFullScreen = isFullScreen;
			nodeName = "dialog_window";
		}
		
		public override void assignElement(IDisplayElement element)
		{
			base.assignElement(element);
			
			// Only one deferred placement is applied, and in-front takes precedence when both were
			// requested.
			if(_openedInFront)
			{
				_openedInFront = false;
				_element.visible = true;
			}
			else if(_openedBehind)
			{
				_openedBehind = false;
				_element.visible = false;
			}

            playSFX("open", "dialog_window");
        }
		
		public override void Dispose(bool calledFromOnDestroy = false)
		{
			base.Dispose(calledFromOnDestroy);
		}
		
		public virtual void close()
		{			
			playSFX("close_btn");
			// Closing always goes through onClosed after the closing event, so overrides of
			// onClosed still run on close().
			triggerEvent("Dialog_Closing",null,false,true);
			onClosed();
		}
		
		protected virtual void onClosed()
		{
			triggerEvent("Dialog_Closed", null, false, true);
            _dialogClosed.Dispatch(this);
            playSFX("close", "dialog_window");

            // The "Pausing_Dialog_Closed" event is sent only by dialogs that implement
            // IPauseableDialogView.
            if (isPausableDialog)
                _eventDispatcher.Dispatch("Pausing_Dialog_Closed");
		}
		
		public virtual void onPlacedInFront()
		{
			if(isElementAssigned(false))
			{
                _element.visible = true;				
			}
			else
			{
				// We haven't been assigned to the main element yet, so we'll store the state
				// and then apply it when the element has been initialized
				_openedInFront = true;
			}

            // The pausing event goes out even when the visibility change is still deferred.
            if (isPausableDialog)
                _eventDispatcher.Dispatch("Pausing_Dialog_Opened");

            // Event should always be dispatched in case anyone is listening!
            triggerEvent("Dialog_OpenedInFront", null, true, true);
            _dialogOpened.Dispatch(this);
		}
		
		public virtual void onPlacedBehindFrontDialog()
		{
			if(isElementAssigned(false))
			{
				_element.visible = false;
			}
			else
			{
				_openedBehind = true;
			}

            // A pausable dialog pushed behind another sends the same closed event as one that is
            // really closed.
            if (isPausableDialog)
                _eventDispatcher.Dispatch("Pausing_Dialog_Closed");
        }
		
		public bool isFullScreen
		{
			get {return _isFullScreen;}
		}


        private bool isPausableDialog
        {
            get
            {
                return this as IPauseableDialogView != null;
            }
        }
    }
}
