/*
 * Queues callbacks until the platform network bridge reports a working connection.
 * onNetworkAvailableCall adds the callback and checks immediately. When connected, every queued
 * callback is posted to the main thread and the queue is emptied. When not connected, a network
 * error popup is shown whose retry reruns the same check, so queued callbacks wait until a check
 * succeeds.
 */
using System;
using System.Collections.Generic;

using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Slingshot.Core;
using Slingshot.Save;
using Slingshot.Rest;

using Lanmefen.Logging;
using Lanmefen.Util;

namespace Slingshot.Game
{
	public class NetworkCheckManager : EventCommand
	{	
		private List<Action> _callbacks = new List<Action>();

		[Inject]
		public ErrorHandlingService errorHandlingService { get; set; }

		public static bool isConnected
		{
			get
			{
				return (NimbleBridge_Network.GetComponent().GetNetworkStatus() == NimbleBridge_Network.NimbleBridge_Network_Status.STATUS_OK);				
			}
		}

		public static bool isNetworkWifi
		{
			get
			{
				return NimbleBridge_Network.GetComponent().IsNetworkWifi();				
			}
		}

		public void onNetworkAvailableCall(Action callback)
		{
			_callbacks.Add(callback);

			checkCurrentNetwork();
		}

		public bool isCallbackRegistered(Action callback)
		{
			return _callbacks.Contains(callback);
		}

		private void checkCurrentNetwork()
		{
			if(!isConnected)
			{
				onInternetNotReachable();
			}
			else
			{
				onInternetReachable();
			}
		}

		private void onInternetNotReachable()
		{
			showNetworkErrorPopup();
		}

		private void showNetworkErrorPopup()
		{
			String errorMessage = "Could not connect to internet";
			errorHandlingService.displayNetworkError(new DataEvent(errorMessage, false,null) , checkCurrentNetwork);
		}

		private void onInternetReachable()
		{
			if(_callbacks != null)
			{
				for(int i = 0; i < _callbacks.Count; i++)
				{
					Loom.QueueOnMainThread(_callbacks[i]);
				}
			}
			// Clearing after posting means each queued callback runs once per successful check.
			_callbacks.Clear();
		}
	}
}
