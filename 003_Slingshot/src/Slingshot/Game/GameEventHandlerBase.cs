/*
 * Connects the IGame to native app lifecycle callbacks from an ActivityHandler. start finds the
 * object tagged "AppEventHandler" and, if its handler is supported, initializes it and subscribes
 * seven handlers that forward activate, deactivate, focus, back key, update, late update and quit
 * to the game. On app exit every subscription is removed again.
 */
using UnityEngine;

namespace Slingshot.Game
{
	public class GameEventHandlerBase : IGameEventHandler
	{
		private bool _started;
		private ActivityHandler _activityHandler;
		private bool _backButtonPressed;
		private bool _backButtonBlocked;
		protected IGame _game;

		public GameEventHandlerBase(IGame game)
		{ // constructor.
			_game = game;
		} // constructor.

		public void start()
		{
			// start runs once; later calls return until stop clears the flag.
			if (_started)
			{
				return;
			} // if.

			// FindGameObjectWithTag returns null when no object has this tag, so the next line
			// needs the tagged object to exist.
			GameObject appEventHandler = GameObject.FindGameObjectWithTag("AppEventHandler");
			ActivityHandler activityHandler = appEventHandler.GetComponent<ActivityHandler>();
			if (activityHandler.isSupported())
			{
				_activityHandler = activityHandler;
				_activityHandler.initialize();
				hookAppActivateEvents();
			} // if.

			// Set even when the handler is unsupported and no events were hooked.
			_started = true;
		} // function.

		public void hookAppActivateEvents()
		{
			_activityHandler.OnActivate += onNativeApplicationActivate;
			_activityHandler.OnDeactivate += onNativeApplicationDeactivate;
			_activityHandler.OnApplicationFocusChange += onNativeApplicationFocusChange;
			_activityHandler.OnBackKeyPressed += onBackButtonPressed;
			_activityHandler.OnUpdateFrame += onNativeUpdateFrame;
			_activityHandler.OnLateUpdate += onNativeLateUpdate;
			_activityHandler.OnApplicationExit += onNativeAppQuit;
		} // function.

		public void onNativeApplicationDeactivate(Event evt)
		{
			onApplicationDeactivate();
		} // function.

		protected void onApplicationDeactivate()
		{
			_game.onPause();
		} // function.

		public void onNativeApplicationActivate(Event evt)
		{
			onApplicationActivate();
		} // function.

		protected void onApplicationActivate()
		{
			_game.onResume();
		} // function.

		private void onBackButtonPressed()
		{
			// The back key is passed to the game as a synthetic "escape" keyboard event.
			_game.onBackButtonPressed(Event.KeyboardEvent("escape"));
		} // function.

		public void onNativeUpdateFrame()
		{
			_game.tick();
		} // function.

		public void onNativeLateUpdate()
		{
			_game.lateUpdate();
		} // function.

		public void onNativeAppQuit()
		{
			onApplicationQuit();
		} // function.

		public void onNativeApplicationFocusChange(bool focus)
		{
			_game.onApplicationFocusChange(focus);
		} // function.

		private void onApplicationQuit()
		{
			// Removes exactly the seven handlers added in hookAppActivateEvents, so the handler no
			// longer calls into this object.
			_activityHandler.OnActivate -= onNativeApplicationActivate;
			_activityHandler.OnDeactivate -= onNativeApplicationDeactivate;
			_activityHandler.OnApplicationFocusChange -= onNativeApplicationFocusChange;
			_activityHandler.OnBackKeyPressed -= onBackButtonPressed;
			_activityHandler.OnUpdateFrame -= onNativeUpdateFrame;
			_activityHandler.OnLateUpdate -= onNativeLateUpdate;
			_activityHandler.OnApplicationExit -= onNativeAppQuit;
		} // function.

		public void stop()
		{
			// stop only clears the flag; the event subscriptions stay in place.
			if (_started)
			{
				_started = false;
			} // if.
		} // function.

		public bool wasStarted()
		{
			return _started;
		} // function.
	} // class.
}
