/*
 * Finishes game initialisation by gating it on the device blacklist check. On a forced restart it
 * dispatches GameInitEvents.COMPLETE straight away. Otherwise it binds the check command for one
 * run and dispatches its event with a dictionary of two callbacks. A device that is not
 * blacklisted leads to COMPLETE. A blacklisted device gets an error dialog instead, and proceeding
 * from that dialog opens a platform-specific redirect, so COMPLETE is never dispatched on that
 * path.
 */
using System;
using Slingshot.Core;
using strange.extensions.command.impl;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class DispatchGameInitializedCommand : EventCommand
    {
        /// <summary>
        /// One redirect target per platform, chosen in onErrorDialogProceed.
        /// </summary>
        private const string REDIRECT_URL_IOS = "http://redirect.example/app_ios";
        private const string REDIRECT_URL_ANDROID = "http://redirect.example/app_android";
        private const string REDIRECT_URL_AMAZON = "http://redirect.example/app_amazon";

		[Inject]
		public ErrorHandlingService _errorHandlingService {get;set;}

		public DispatchGameInitializedCommand()
		{}
		
		public override void Execute()
        {
			if (BootstrapComponent.forcedRestart)
			{
				onDeviceNotFoundForBlackListing();
				return;
			}
            //first we need to check for blacklisted Devices
            commandBinder.Bind(CheckBlackListedDevicesCommand.CHECK_BLACKLISTED_DEVICE_EVENT).To<CheckBlackListedDevicesCommand>().Once();
            
            // These keys must match the strings CheckBlackListedDevicesCommand looks up. A
            // mismatched key leaves that callback null on the receiving side.
            Dictionary<string, Action> callbacks = new Dictionary<string, Action>();
            callbacks.Add("onDeviceFoundForBlackListing", onDeviceFoundForBlackListing);
            callbacks.Add("onDeviceNotFoundForBlackListing", onDeviceNotFoundForBlackListing);

            // The dictionary travels as the event's data, which the bound command reads as
            // evt.data.
            dispatcher.Dispatch(CheckBlackListedDevicesCommand.CHECK_BLACKLISTED_DEVICE_EVENT, new DataEvent(CheckBlackListedDevicesCommand.CHECK_BLACKLISTED_DEVICE_EVENT, false, callbacks));
        }

		private void onDeviceFoundForBlackListing()
		{
            _errorHandlingService.displayBlackListedDeviceError(onErrorDialogProceed);
		}

        /// <summary>
        /// Platforms are checked in order: iOS, then Android, then Kindle, and the first one that
        /// is true wins. If none is true, nothing is opened.
        /// </summary>
        void onErrorDialogProceed()
        {
            if(BuildGlobalProperties.isIOS)
            {
                Application.OpenURL(REDIRECT_URL_IOS);   
            }
            else if (BuildGlobalProperties.isAndroid)
            {
                Application.OpenURL(REDIRECT_URL_ANDROID);
            }
            else if (BuildGlobalProperties.isKindle)
            {
                Application.OpenURL(REDIRECT_URL_AMAZON);
            }
        }

        void onDeviceNotFoundForBlackListing()
        {
            //device is not black listed we can proceed with rest of the initialization
            dispatcher.Dispatch(GameInitEvents.COMPLETE, new Slingshot.Core.DataEvent(GameInitEvents.COMPLETE, false));
        }   
    }
}
