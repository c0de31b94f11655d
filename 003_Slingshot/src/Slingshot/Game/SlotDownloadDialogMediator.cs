using System.Collections.Generic;

using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    /// <summary>
    /// Handles communication between the view and model layers
    /// </summary>
    public class SlotDownloadDialogMediator : EventMediator
    {

        [Inject]
        public SlotDownloadDialogView _dialogView { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();

            _dialogView.callWhenInitialized(init);
        }

        private void init(object[] args)
        {
            _dialogView.addListener( "CloseButtonPress" , onCloseButtonPress );
            _dialogView.addListener( "Download_Now_Clicked" , triggerDownloadThisSlot );
            
            
        }
        private void onCloseButtonPress( IEvent event_ )
        {
            _dialogView.close();
        }
        private void triggerDownloadThisSlot( IEvent event_ )
        {
            var data = event_.data as Dictionary<string,object>;
            // Dictionary.Add throws if "dialogview" is already present, so the same event data
            // cannot be sent twice.
            data.Add( "dialogview" , _dialogView );
            
            dispatcher.Dispatch( "DownloadAssetsForSlot" , event_.data );


            //Temporary solution, this view should never be displayed once the 2 versions are merged.
            //So, the fact that these have to be reenabled isn't critical.
            _dialogView.btnClose.enabled=false;
            _dialogView.btnDownload.enabled=false;
            _dialogView.isBackButtonBlocked = true;
        }
    }
}
