using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.command.impl;

namespace Slingshot.Game 
{
	/// <summary>
	/// Handles the Android back button by closing the frontmost dialog first, then a screen dialog,
	/// then backgrounding from the lobby, and otherwise toggling options.
	/// </summary>
	class AndroidBackButtonPressedCommand : EventCommand
	{
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Inject]
		public TopHUDView _topHudView { get; set; }

		private ActivityHandler _activityHandler = null;

		/// <summary>
		/// The activity handler is looked up once per command instance and kept only if the tagged
		/// object exists and reports support.
		/// </summary>
		public AndroidBackButtonPressedCommand()
		{
			// android back button press handler
			var eventHandler = GameObject.FindGameObjectWithTag("AppEventHandler");
            
			if (eventHandler != null) 
			{
				ActivityHandler aHandler = eventHandler.GetComponent<ActivityHandler>();
				if (aHandler && aHandler.isSupported()) {
					_activityHandler = aHandler;
				}
			}
			
		}

		void SendTaskToBackground()
		{
			// Uses the Unity player's current activity, so this only does anything on Android.
			AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity");
			if(activity != null) {
				activity.Call<bool>("moveTaskToBack", true);
			}
		}
		
		public override void Execute()
		{
			// A blocking view or the loading overlay makes the button do nothing here, apart from
			// the age gate branch below.
			if (!isAndroidBackButtonBlockView() && !LoadingOverlay.isVisible())
			{
				//Is there a dialog open, close it preferrably
				if (_mainViewManager.dialogManager.numDialogs > 0)
				{
					_mainViewManager.dialogManager.closeDialogInFront();
				}
				// or send to the view to close the dialog?
				else if (_mainViewManager.currentScreenView != null && _mainViewManager.currentScreenView.dialogManager.numDialogs > 0)
				{
					_mainViewManager.currentScreenView.dialogManager.closeDialogInFront();
				}
				// In the lobby, send the app to the background
				else if (isUserInLobby())
				{
					SendTaskToBackground();

				}
				//is the user in a game and options is eligible for animation, launch the options menu
				else if (isOptionsMenuAllowed())
				{
					dispatcher.Dispatch("OptionsEvents_toggleOptionsRequest");
				}
			}
			else if (isCoppaScreenShown())
			{
				// No native back button support on coppa screen
				SendTaskToBackground();
			}
		}

		/// <summary>
		/// Optional blockers count only when they report blocked; other blockers count whenever
		/// their element is visible.
		/// </summary>
		private bool isAndroidBackButtonBlockView()
		{
			List<IViewBlocksAndroidBackButton> views = _mainViewManager.rootView.findAllChildViews<IViewBlocksAndroidBackButton>(true);
			//check all views that implement the Optional interface first
			foreach (View view in views)
			{
				bool condition = true;

				IViewBlocksAndroidBackButtonOptionally optionalView = view as IViewBlocksAndroidBackButtonOptionally;
				if (optionalView != null)
				{
					condition = optionalView.isBackButtonBlocked;
				}

				if (view != null && view.element != null && view.element.visible && condition)
				{
					return true;
				}
			}

			return false;
		}

		private bool isUserInLobby()
		{
			return _mainViewManager.rootView.findChildView<LobbyLayoutView>(true) != null;
		}

		private bool isCoppaScreenShown()
		{
			// No native back button support on coppa screen
			View coppaView = _mainViewManager.rootView.findChildView<AgeGatePopupView>(true);
			return coppaView != null && coppaView.element.visible;
		}

		private bool isUserInDFSDialog()
		{
			return _mainViewManager.rootView.findChildView<DailyFreeSpinView>(true) != null;
		}

        private bool isOptionsMenuAllowed()
        {
            // Falls back to the manager's HUD when injection left this null, and caches it for
            // later calls.
            if(_topHudView == null)
            {
                _topHudView = _mainViewManager.topHUDView;
            }

            return _topHudView != null && _topHudView.optionsBtn.enabled;
        }
    }
}
