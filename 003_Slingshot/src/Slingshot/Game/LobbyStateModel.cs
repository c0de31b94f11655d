/*
 * Tracks the lobby's state and lets callers wait for it to be loaded or ready. Each waiting
 * callback is registered once and fires on the next matching transition. Exit drops all waiting
 * callbacks and returns to OFFLINE.
 */
using System;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
	public class LobbyStateModel
	{
		private enum LobbyState
		{
			OFFLINE,
			LOADING,
			LOADED,
			READY
		}

		private LobbyState currentLobbyState = LobbyState.OFFLINE;
		private Signal _lobbyLoadedSignal = new Signal();
		private Signal _lobbyReadySignal = new Signal();

		public LobbyStateModel ()
		{

		}

		public void lobbyStateChangedToLoading()
		{
			// LOADING dispatches nothing; it only keeps callbacks waiting.
			currentLobbyState = LobbyState.LOADING;
		}

		public void lobbyStateChangedToLoaded()
		{
			currentLobbyState = LobbyState.LOADED;
			_lobbyLoadedSignal.Dispatch();
		}

		public void lobbyStateChangedToExit()
		{
			_lobbyLoadedSignal.RemoveAllListeners();
			_lobbyReadySignal.RemoveAllListeners();
			currentLobbyState = LobbyState.OFFLINE;
		}

		public void lobbyStateChangedtoReady()
		{
			currentLobbyState = LobbyState.READY;
			_lobbyReadySignal.Dispatch ();
		}

		public void onLobbyLoaded(Action callback)
		{
			// Runs immediately while the state is LOADED or READY; otherwise the
			// callback waits for the next loaded dispatch.
			if (currentLobbyState == LobbyState.LOADED || currentLobbyState == LobbyState.READY)
			{
				callback.Invoke();
			}
			else
			{
				_lobbyLoadedSignal.AddOnce(callback);
			}
		}

		public void onLobbyReady(Action callback)
		{
			// Unlike onLobbyLoaded, only READY runs the callback at once; a lobby that is merely
			// LOADED makes it wait for the ready dispatch.
			if (currentLobbyState == LobbyState.READY)
			{
				callback.Invoke();
			}
			else
			{
				_lobbyReadySignal.AddOnce(callback);
			}
		}
	}
}
