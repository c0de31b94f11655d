/*
 * Sets up the app when its view object wakes. It loads the build configuration, publishes it as
 * global properties, creates helper GameObjects, and then picks the strange context according to
 * the development build flag. Development builds get a DebugMenuContext, a ProfilerGC object and a
 * CheatManager filled from the build config; other builds get a plain BootstrapContext. Only after
 * the context is assigned does it show the loading screen and turn off multitouch input.
 */
using UnityEngine;
using Slingshot.Core;
using strange.extensions.context.impl;

namespace Slingshot.Game
{
	public class SlotsBootstrap : ContextView
	{
		private BootstrapContext				_bootstrapContext;
		private BuildConfigModel				_buildConfigModel;

		public SlotsBootstrap()
		{
		}

		// Use this for initialization
		void Awake()
		{	
			// Early initialization
			_buildConfigModel				 	= new BuildConfigModel();
			var loadBuildConfigCommand 			= new LoadBuildConfigCommand( _buildConfigModel );
			// The model must be filled here, because every later step in this method reads from
			// it.
			loadBuildConfigCommand.Execute();

			//BuildGlobalProperties are needed before DebugManager:setup()
			BuildGlobalProperties.setup( _buildConfigModel );
			
			var hockeyAppObject 				= new GameObject("Hockey App");
			hockeyAppObject.AddComponent<HockeyApp>();
			var fabricObject 					= new GameObject("Fabric");
			fabricObject.AddComponent<Crashlytics>();

			var appActivityHandlerObject 		= new GameObject("AppActivityHandler");
			appActivityHandlerObject.tag 		= "AppEventHandler";
			appActivityHandlerObject.AddComponent<ActivityHandler>();

			// Create the context (part of the strange framework) and call essential initialization functions here so that they are available throughout the app

			if(_buildConfigModel.isDevelopmentBuild)
			{
				GameObject performanceGCObject = new GameObject ("ProfilerGC");
				performanceGCObject.AddComponent<ProfilerGC> ();

				// This is stored in a BootstrapContext field, so DebugMenuContext is a
				// BootstrapContext and the later ShowLoadingScreen call works in both branches.
				_bootstrapContext = new DebugMenuContext(this);

				// Build Variables for Cheats
				CheatManager	cm 					= CheatManager.Instance;
				cm.AssetsVersion						= _buildConfigModel.assetsVersion;
				cm.ServerApiVersion						= _buildConfigModel.serverApiVersion;
				cm.BuildChangelist						= _buildConfigModel.buildChangelist;
				cm.FacebookAppId						= _buildConfigModel.facebookAppId;
				cm.DevicePlatformRegion					= _buildConfigModel.devicePlatformRegion;
				cm.GCMSenderId							= _buildConfigModel.gcmSenderId;
				cm.DlcSuffix							= _buildConfigModel.dlcSuffix;
				cm.GoogleGamesAppId						= _buildConfigModel.googleGamesAppId;
				cm.GoogleGamesOAuthId					= _buildConfigModel.googleGamesOAuthId;
				cm.AirshipKey							= _buildConfigModel.airshipKey;
				cm.AirshipSecret						= _buildConfigModel.airshipSecret;
				// Unlike the other values, this one comes from a live call rather than from the
				// build config.
				cm.AirshipChannelID						= UAirship.GetChannelId();
				cm.PlayHavenToken						= _buildConfigModel.playHavenToken;
				cm.PlayHavenSecret						= _buildConfigModel.playHavenSecret;
			}
			else
			{
				_bootstrapContext = new BootstrapContext(this);
			}

			// Hands the chosen context to the ContextView base class before the loading screen is
			// shown.
			context												= _bootstrapContext;

			_bootstrapContext.ShowLoadingScreen();

			Input.multiTouchEnabled								= false;
		}

		public BuildConfigModel						buildConfigModel					{ get { return _buildConfigModel; } }
	}
}
