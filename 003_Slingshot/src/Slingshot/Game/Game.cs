#if UNITY_ANDROID || UNITY_IPHONE
using GooglePlayGames.Native;
#endif

namespace Slingshot.Game
{
using Slingshot.Display;
using Slingshot.Rest;

using UnityEngine;

using Slingshot.Core;
using Slingshot.Audio;

public class Game : IGame
{
	private const float MAX_BUILD_TIME = .26f;
	private bool _isPaused = false;
	
	private View _rootView;
	private Canvas _canvas;
	private GameObject _audioRoot;
	private GameObject _appTracker;
	
	private BootstrapContext _bootstrapContext;
	
	private Point _assetCoordinateSpace;
	private Point _originAlignment;

	private IGameEventHandler _gameEventHandler;
	
	private static Camera _camera;
	
	public Game(Point assetCoordinateSpace, Point originAlignment)
	{
		_assetCoordinateSpace = assetCoordinateSpace;
		_originAlignment = originAlignment;
	}

	public static BetterList<Camera> _particleCameras = new BetterList<Camera>();
	public static BetterList<string> _particleLayerNames = new BetterList<string>();
	
	public static Camera camera
	{
		get {return _camera;}
	}

	//*******************************************  Initilization Methods from Stage3d Flash. ****************************
	
	public void setup(BootstrapContext context)
	{
		_bootstrapContext = context;
		
		//This function , will actually set up all subsystems AFTER all commands have been dispatched - (called from the GameEventHandler)
		initialize();
	}
	
	public void initialize()
	{
		initScreenRotationSettings();
		
		//Listen for the root view to show up, Signal Will trigger this functions if/when the rootview has been created.
		View.signalViewConstructed.AddListener(onViewConstructed);
		
		//Setup ScreenManager class and create base system objects for display
		DisplayGlobalContext.setup();
		
		//Size the Screen and the stage based on the assets coordinate space parameters
		setStageSize();
	}

	private void initScreenRotationSettings()
	{
		// Reset orientation to set our preferred orientation.
		#if UNITY_ANDROID || UNITY_IPHONE
		if(AndroidPlatformDetails.GetIsAutoRotationEnabled())
		{
			// Enable auto rotation.
			Screen.autorotateToLandscapeLeft = true;
			Screen.autorotateToLandscapeRight = true;
			Screen.autorotateToPortrait = false;
			Screen.autorotateToPortraitUpsideDown = false;

			Screen.orientation = ScreenOrientation.AutoRotation;
		}
		else
		{
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		#endif
	}

	public void createSubSystems()
	{
		/**
		 * Here is where the game level subsystems should be created (object classes for the main game loop execution, engine, kernel, physics etc)
		 */
		
		GameObject bootstrapRoot = GameObject.Find("__Bootstrap");
		if(bootstrapRoot != null)
		{
			// Create the canvas
			GameObject _canvasGO = new GameObject("Canvas", new[] {typeof(RectTransform)});
			_canvas = _canvasGO.AddComponent<Canvas>();
			_canvasGO.AddComponent<UnityEngine.UI.GraphicRaycaster>();
			
			// We are using ScreenSpaceCamera to work with PopupManager
			// API expects camera in order to render UI elements so add camera object.
			_canvas.renderMode = RenderMode.ScreenSpaceCamera;
			GameObject screenSpaceCameraGO = new GameObject("Camera");
			var audioListener = screenSpaceCameraGO.AddComponent<AudioListener>();
			screenSpaceCameraGO.transform.SetParent(_canvasGO.transform);
			
			// Moved the camera back so that you could see something when you ran this scene on it's own
			// otherwise you were seeing Vuforia content (e.g. the FrameMarkers) that lives up close to origin
			// because Vuforia will take over the activeCamera!
			screenSpaceCameraGO.transform.position = new Vector3(0.0f, 0.0f, -20000f);
			_camera = screenSpaceCameraGO.AddComponent<Camera>();
			// moving camera can cause alpha drift; resetting to default clear
			_camera.clearFlags = CameraClearFlags.SolidColor;
			_camera.backgroundColor = Color.black;
			
			// Set up the ScreenSpaceCamera mode.
			_camera.orthographic = true;
			_canvasGO.GetComponent<Canvas>().worldCamera = _camera;
			_camera.orthographicSize = 5;

			// if you render directly to the camera, this isn't needed. If you're doing render textures, this is needed
			// in order for Sublime to be able to display the layer you render to. See WindowController.renderToRenderTexture()
			createParticleTexturesAndCameras(_canvasGO, _camera);
			
			for(int i = 0; i < _particleLayerNames.size; ++i)
				_camera.cullingMask &= ~(1 << (LayerMask.NameToLayer(_particleLayerNames[i]) & 31));
			
			// EventSystem manages UI elements and event handling
			GameObject eventSystem = new GameObject("EventSystem", new[] {typeof(UnityEngine.EventSystems.EventSystem)});
			eventSystem.AddComponent<UnityEngine.EventSystems.TouchInputModule>();
			eventSystem.GetComponent<UnityEngine.EventSystems.EventSystem>().pixelDragThreshold = 25;
			
			// parent the canvas to __Bootstrap
			_canvasGO.transform.SetParent(bootstrapRoot.transform, false);
			
			_audioRoot = new GameObject("AudioRoot", new[] {typeof(GameSfxPlayer), typeof(GameMusicPlayer)});
			_audioRoot.transform.SetParent(bootstrapRoot.transform);
			_audioRoot.transform.position = Vector3.zero;
			
			// MobileAppTracker
			_appTracker = new GameObject("MobileAppTracker");
			_appTracker.transform.SetParent(bootstrapRoot.transform);
			_appTracker.transform.position = Vector3.zero;
			
			if (BuildGlobalProperties.isDevelopment)
			{
				CheatCallbacks.setConsoleObj(_appTracker);
				_appTracker.AddComponent<LoggerWindow>();
			}

		}

		_gameEventHandler = new GameEventHandlerBase(this);
		_gameEventHandler.start();
	}
	
	private void createParticleTexturesAndCameras(GameObject _canvas, Camera _mainCamera)
	{
		// Create empty root for render cameras.
		GameObject _particleCamerasGO = new GameObject("ParticleCameras");
		_particleCamerasGO.transform.SetParent(_canvas.transform);
		_particleCamerasGO.transform.position = new Vector3(0, 0, 0);
		
		Camera _cameraParticle = null;
		GameObject _cameraParticleGO = null;
		string renderCameraName = "render_camera_";
		
		_particleLayerNames.Add("particles_back1");
		_particleLayerNames.Add("particles_back2");
		
		// Create camera per layer.
		for(int i = 0, size = _particleLayerNames.size; i < size; ++i)
		{
			_cameraParticleGO = new GameObject(renderCameraName + _particleLayerNames[i]);
			_cameraParticleGO.transform.SetParent(_particleCamerasGO.transform);
			_cameraParticleGO.transform.position = new Vector3(0, 0, -20000);
			
			_cameraParticle = _cameraParticleGO.AddComponent<Camera>();
			
			// moving camera can cause alpha drift; resetting to default clear
			_cameraParticle.clearFlags = CameraClearFlags.SolidColor;
			_cameraParticle.backgroundColor = Color.black;
			
			_cameraParticle.orthographic = true;
			_cameraParticle.orthographicSize = 5;

			_cameraParticle.cullingMask = 1 << LayerMask.NameToLayer(_particleLayerNames[i]);
			_cameraParticle.depth = i + 1;
			_cameraParticle.targetTexture = null;

			_particleCameras.Add(_cameraParticle);

			// Start Hidden.
			_cameraParticleGO.SetActive(false);
		}
	}
	
	public void setRootView(View rootView)
	{
		_rootView = rootView;
		
		// attach rootView to canvas
		RectTransform rootViewRectTransform = _rootView.gameObject.GetComponent<RectTransform>();
		rootViewRectTransform.SetParent(_canvas.gameObject.transform);
		rootViewRectTransform.SetAsFirstSibling();
		rootViewRectTransform.anchoredPosition = Vector2.zero;
		rootViewRectTransform.sizeDelta = _canvas.gameObject.GetComponent<RectTransform>().sizeDelta;
		rootViewRectTransform.position = Vector3.zero;
		
	}

	public void setStageSize()
	{
		float stageWidth = 0.0f;
		float stageHeight = 0.0f;
		
		Point assetSize = _assetCoordinateSpace;
		if( assetSize != null )
		{
			// Code like this should be near the initial bootstrap stage.
			ScreenManager.width = Screen.width;
			ScreenManager.height = Screen.height;

			if (ScreenManager.height > ScreenManager.width)
			{
				// Swap width, height with each other.
				ScreenManager.width = ScreenManager.height;
				ScreenManager.height = Screen.width;
			}

			float screenAspectRatio = ScreenManager.width / ScreenManager.height;
			float assetAspectRatio = assetSize.x / assetSize.y;
			
			/*
			 * Finally, size the stage to match the asset coordinate space, by
			 * fitting it into the screen space, based on the aspect ratios
			 * of both - then aligning the stage the asset coordinate "origin"
			 * with usual screen space "origin"
			 */
			if( screenAspectRatio > assetAspectRatio )
			{
				stageWidth = ((assetAspectRatio * ScreenManager.width) / screenAspectRatio);
				stageHeight = ScreenManager.height;
			}
			else
			{
				stageWidth = ScreenManager.width;
				stageHeight = ((screenAspectRatio * ScreenManager.height) / assetAspectRatio);
			}
		}
		
		DisplayGlobalContext.screenManager.setViewportWidth(stageWidth);
		DisplayGlobalContext.screenManager.setViewportHeight(stageHeight);
		DisplayGlobalContext.screenManager.setViewportX( (-1 * stageWidth) * _originAlignment.x );
		DisplayGlobalContext.screenManager.setViewportY( (-1 * stageHeight) * _originAlignment.y );
		
	}
	
	//******************************************* GAME HANDLER METHODS (Iterative Methods for Main Game Loop) ***********
	
	private void onViewConstructed(View view)
	{
		//Initialize the view and all children
		view.initialize();
	}
	

	public void onBackButtonPressed(Event e)
	{
		_bootstrapContext.dispatcher.Dispatch(GameEvents.BACK_BUTTON,
			new DataEvent(GameEvents.BACK_BUTTON, false, e));
	}

	public void onResume()
	{
		//Check if this is the equivalent to resuming from the app being minimized (So that we don't trigger the App Lifecycle Events Multiple time)
		if(_isPaused)
		{
			_isPaused = false;
			
			Singleton<ServerTime>.Instance.onResume();
			
			_bootstrapContext.dispatcher.Dispatch(GameEvents.RESUMED, new DataEvent(GameEvents.RESUMED, false, null));
			_rootView.triggerEvent(GameEvents.RESUMED.ToString(), null, false, true);
		}
	}
	
	public void onPause()
	{
		if(_isPaused)
		{
			return;
		}
		
		_isPaused = true;

		Singleton<ServerTime>.Instance.onPause();

		_bootstrapContext.dispatcher.Dispatch(GameEvents.PAUSED);
		_rootView.triggerEvent(GameEvents.PAUSED.ToString(), null, false, true);
	}

	public void onApplicationFocusChange(bool focus)
	{
		if(focus)
		{
			initScreenRotationSettings();

			if (_bootstrapContext != null && _bootstrapContext.dispatcher != null)
			{
				_bootstrapContext.dispatcher.Dispatch(GameEvents.APPLICATION_FOCUS_GAINED, null);
			}

			if (_rootView != null)
			{
				_rootView.triggerEvent(GameEvents.APPLICATION_FOCUS_GAINED.ToString(), null, false, true);
			}
		}
		else
		{
			if (_bootstrapContext != null && _bootstrapContext.dispatcher != null)
			{
				_bootstrapContext.dispatcher.Dispatch(GameEvents.APPLICATION_FOCUS_LOST, null);
			}

			if (_rootView != null)
			{
				_rootView.triggerEvent(GameEvents.APPLICATION_FOCUS_LOST.ToString(), null, false, true);
			}
		}
	}

	public bool isPaused
	{
		get {return _isPaused;}
	}
	
	static float _startTime;
	
	public void tick()
	{
		if(_isPaused)
		{
			return;
		}
		
		_startTime = Time.realtimeSinceStartup;
		Singleton<ServerTime>.Instance.update();
	}
	
	public void lateUpdate()
	{
		DisplayObjectDisposer.getInstance().StartDisposer();
		ProfilerGC.constantGCBetweenFrames();
	}
	
	public static bool shouldDeferBuildToNextFrame()
	{
		if (Time.realtimeSinceStartup - _startTime >= MAX_BUILD_TIME)
		{
			return true;
		}

		// return false to continue building
		return false;
	}
	
	public View rootView
	{
		get {return _rootView;}
	}

	public GameObject AudioRoot
	{
		get {return _audioRoot;}
	}

	public GameObject AppTracker
	{
		get {return _appTracker;}
	}

	public Canvas canvas
	{
		get {return _canvas;}
	}
}
}
