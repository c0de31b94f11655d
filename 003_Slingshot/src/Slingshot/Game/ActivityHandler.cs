using UnityEngine;
using System.Collections;
using Lanmefen.Logging;
using Slingshot.Core;

namespace Slingshot.Game
{
	/**
	 * The ActivityHandler is responsible for handling activity events from the Android system.
	 * 
	 * More specifically, it simply wraps the normal MonoBehavior handlers, and makes them callback-able
	 * with from the android plugin.
	 * 
	 * Any game components that want to use these handlers should contain a reference to the IActivityHandler implementation.
	 */
	public class ActivityHandler : MonoBehaviour 
	{
		//methods relating to unity component activation, deactivation
		public event ActivateFunction OnActivate;
		public delegate void ActivateFunction( UnityEngine.Event e );

		public event DeactivateFunction OnDeactivate;
		public delegate void DeactivateFunction( UnityEngine.Event e );
		
		//methods relating to normal unity update methods(say that three times fast)
		public event BackKeyPressedFunction OnBackKeyPressed;
		public delegate void BackKeyPressedFunction();
		public event UpdateFrameFunction OnUpdateFrame;
		public delegate void UpdateFrameFunction();
		public event LateUpdateFunction OnLateUpdate;
		public delegate void LateUpdateFunction();
		
		//method for application exit
		public event UpdateFrameFunction OnApplicationExit;
		public delegate void ApplicationExitFunction();
		
		//method for application focus
		public ApplicationFocusChange OnApplicationFocusChange;
		/// <summary>
		/// A plain delegate field, not an event, so assigning it replaces all earlier handlers.
		/// </summary>
		public delegate void ApplicationFocusChange(bool focus);

		private bool _backButtonBlocked = false;
		public bool BackButtonBlocked { get { return _backButtonBlocked; } set { _backButtonBlocked = value; } }

		private bool _backButtonReleased = false;
		public bool BackButtonReleased { get { return _backButtonReleased; } set { _backButtonReleased = value; } }

		private float pauseKeyDelayTime = 0.5f;
		
		/// <summary>
		/// Kept across scene loads so the subscribers stay attached.
		/// </summary>
		void Awake() 
		{
			DontDestroyOnLoad(transform.gameObject);
		}
		
		void Start()
		{
			if (BuildGlobalProperties.isDevelopment)
			{
				TestAutomationManager.createInstance();
			}
		}

		/// <summary>
		/// Back fires once per key release, then is blocked for pauseKeyDelayTime seconds. Releases
		/// during that window are dropped.
		/// </summary>
		void Update()
		{
			if (Input.GetKeyUp(KeyCode.Escape) && !_backButtonReleased)
			{
				_backButtonReleased = true;
				if (!_backButtonBlocked)
				{
					_backButtonBlocked = true;
					StartCoroutine(unblockBackButton(pauseKeyDelayTime));
					if (OnBackKeyPressed != null) OnBackKeyPressed();
				}
			}
			if (OnUpdateFrame != null)
				OnUpdateFrame();
		}

		void LateUpdate()
		{
			if (OnLateUpdate != null)
				OnLateUpdate();
		}

		/// <summary>
		/// Clears both flags so the next release can fire again.
		/// </summary>
		private IEnumerator unblockBackButton(float delay)
		{
			yield return new WaitForSeconds(delay);
			_backButtonBlocked = false;
			_backButtonReleased = false;
		}
		
		
		void OnApplicationFocus(bool hasFocus)
		{
			if (OnApplicationFocusChange != null)
				OnApplicationFocusChange(hasFocus);
		}
		
		/// <summary>
		/// Pausing clears the released flag so a back press after resume is not swallowed. Both
		/// callbacks receive a null event.
		/// </summary>
		void OnApplicationPause(bool pauseStatus)
		{
			if (pauseStatus)
			{
				_backButtonReleased = false;
				if (OnDeactivate != null) OnDeactivate(null);
			}
			else
			{
				if (OnActivate != null) OnActivate(null);
			}
		}
		
		void OnApplicationQuit()
		{
			if (OnApplicationExit != null)
			{
				OnApplicationExit();
			}
		}
		
		public bool isSupported()
		{
			return true;
		}
		
		public void initialize()
		{
			
		}
	}
}
