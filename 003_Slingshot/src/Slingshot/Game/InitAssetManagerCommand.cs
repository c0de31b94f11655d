using strange.extensions.command.impl;
using Slingshot.Core;
using Slingshot.Display;
using System;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game {
	/// <summary>
	/// Builds the display and asset injection services, rebinds them in the injector, and then
	/// dispatches the asset manager init event.
	/// </summary>
	public class InitAssetManagerCommand : EventCommand
	{
		public const string INIT = "InitAssetManagerCommand_init";
		
		private AssetManager _assetManager = null;

		private IDisplayDescriptionRepository _displayDescriptionRepository;
		private IDisplayObjectBuilderFactory _displayObjectBuilderFactory;
		private AssetTargetRegistry _assetTargetRegistry;
		private IViewComponentBuilderDirector _viewComponentBuilderDirector;
		private FontsManager _fontsManager;
		
		public InitAssetManagerCommand() : base()
		{
		}
		
		public override void Execute()
		{
			_assetManager = injectionBinder.GetInstance<AssetManager>();

			_fontsManager = new FontsManager(_assetManager);

			initFontsManager();
		}

		private void initFontsManager()
		{
			// Fonts are loaded only when the display context is set up; both paths then continue
			// the same way.
			if(DisplayGlobalContext.isSetup())
			{
				_fontsManager.loadFontDirectory();

				initAfterFontsLoaded();
			}
			else
			{
				initAfterFontsLoaded();
			}
		}

		private void initAfterFontsLoaded()
		{
			// The builder factory must exist before asset injection, because the display targets
			// command receives it.
			initDisplayObjectBuilderFactory();
			initAssetInjection();

			// Notify others that the event has completed
			dispatcher.Dispatch("GameInitEvents_AssetManager", new DataEvent("GameInitEvents_AssetManager", false, null));
		}

		private void initDisplayObjectBuilderFactory()
		{
			_displayDescriptionRepository = new DisplayDescriptionRepository(_assetManager);
			_displayObjectBuilderFactory = new DisplayObjectBuilderFactory(_assetManager, _displayDescriptionRepository, null);
			
			// Each binding is unbound first so that running this command again replaces the values
			// instead of adding duplicates.
			injectionBinder.Unbind<IDisplayDescriptionRepository>();
			injectionBinder.Bind<IDisplayDescriptionRepository>().ToValue(_displayDescriptionRepository);

			injectionBinder.Unbind<IDisplayObjectBuilderFactory>();
			injectionBinder.Bind<IDisplayObjectBuilderFactory>().ToValue(_displayObjectBuilderFactory);
		}
		
		private void initAssetInjection()
		{
			// The Asset Target Registry maintains a database of keys (as strings) to target types.
			// An Asset Target is simply a Type, but is rich enough to hold onto resources that are
			// set to it. An AssetBundleReference holds onto a string key that maps to this registry.
			_assetTargetRegistry = new AssetTargetRegistry();
			
			// The View Component Builder Director holds directors that build object based on a mapping of keys (as strings)
			// to the types responsible for building them. An AssetBundleReference holds onto a string key (see: BuilderDirectorKey)
			// that maps to the different types of component builders you can register to it.
			_viewComponentBuilderDirector = new ViewComponentBuilderDirector(_assetTargetRegistry);
			
			//Override injection bindings
			InitDisplayAssetTargetsCommand initDisplayTargets = new InitDisplayAssetTargetsCommand(
				_assetTargetRegistry,
				_displayObjectBuilderFactory,
				_displayDescriptionRepository,
				_viewComponentBuilderDirector
				);
			initDisplayTargets.Execute();
			
			//Setup asset injection
			View.signalViewConstructed.RemoveAllListeners();
			View.signalViewConstructed.AddListener(onViewConstructed);

			View.signalViewDisposed.RemoveAllListeners();
			View.signalViewDisposed.AddListener(onViewDisposed);

			// Handle retaining and releasing of asset packs automatically
			View.signalAssetsLoaded.RemoveAllListeners();
			View.signalAssetsLoaded.AddListener(onViewAssetsLoaded);
			
			// Make these available for others
			injectionBinder.Unbind<IAssetTargetRegistry>();
			injectionBinder.Bind<IAssetTargetRegistry>().ToValue(_assetTargetRegistry);
			
			injectionBinder.Unbind<IViewComponentBuilderDirector>();
			injectionBinder.Bind<IViewComponentBuilderDirector>().ToValue(_viewComponentBuilderDirector);
		}

		/// <summary>
		/// Packs are retained before the target is injected, so assets stay alive while the view
		/// uses them.
		/// </summary>
		private void onViewAssetsLoaded(IAssetInjector assetInjector, View view)
		{
			retainAssetPacks(view);

			assetInjector.injectTarget();
			assetInjector = null;
		}
		
		private void onViewConstructed(View view)
		{
			// The view receives its injections before its assets start loading.
			injectionBinder.injector.Inject(view);

			IAssetInjector assetInjector = new ViewAssetInjector(view, _assetManager, _assetTargetRegistry, _viewComponentBuilderDirector);
			assetInjector.loadAssets();
		}

		/// <summary>
		/// Every loaded pack gets one retain here, which onViewDisposed balances with a release;
		/// packs that are not loaded are skipped on both sides.
		/// </summary>
		private void retainAssetPacks(View view)
		{
			System.Collections.Generic.Dictionary<string, IAssetPack> assetPacks = view.getAssetPacks();
			System.Collections.Generic.List<IAssetReference> assetReferences = view.getAssetReferences();
			
			if(assetPacks == null)
			{
				// On the emulator a null pack list is skipped without logging.
				if(BuildGlobalProperties.isRunningOnEmulator)
				{
					// Getting this error on the emulator a lot....
				}
				else
				{
					Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Asset pack is null");
				}

				return;
			}
			
			foreach(System.Collections.Generic.KeyValuePair<string, IAssetPack> kvpair in assetPacks)
			{
				IAssetPack assetPack = kvpair.Value;
								
				// This is the main mechanism for dynamic asset loading and asset retaining.
				if(assetPack.getStatus() == AssetPackStatus.LOADED)
				{
					assetPack.retain();
				}
			}

			if(assetReferences != null)
			{
				foreach (IAssetReference reference in assetReferences)
				{
					if (reference != null && reference.pack != null) {
						// A reference can name several packs in one comma-separated string, e.g.
						// "a,b" retains packs a and b.
						string[] packs = reference.pack.Split(',');
										
						for(uint i=0; i<packs.Length; i++)
						{
							IAssetPack assetPack = _assetManager.getAssetPack(packs[i]);
							
							// This is the main mechanism for dynamic asset loading and asset retaining.
							if(assetPack.getStatus() == AssetPackStatus.LOADED)
							{
								assetPack.retain();
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Releases the same packs that retainAssetPacks retained, and then frees the view's data.
		/// </summary>
		private void onViewDisposed(View view)
		{
			if(view == null)
			{
				return;
			}

			System.Collections.Generic.Dictionary<string, IAssetPack> assetPacks = view.getAssetPacks();
			System.Collections.Generic.List<IAssetReference> assetReferences = view.getAssetReferences();
			
			if(assetPacks == null)
			{
				if(BuildGlobalProperties.isRunningOnEmulator)
				{
					// Getting this error on the emulator a lot....
				}
				else
				{
					Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Asset pack is null");
				}
				
				return;
			}
			
			foreach(System.Collections.Generic.KeyValuePair<string, IAssetPack> kvpair in assetPacks)
			{
				IAssetPack assetPack = kvpair.Value;
				
				// This is the main mechanism for disposing asset objects once no one is
				// using them anymore.
				if(assetPack.getStatus() == AssetPackStatus.LOADED)
				{
					assetPack.release();
				}
			}

			if(assetReferences != null)
			{
				foreach (IAssetReference reference in assetReferences)
				{
					if (reference != null && reference.pack != null) {
						string[] packs = reference.pack.Split(',');
						
						for(uint i=0; i<packs.Length; i++)
						{
							IAssetPack assetPack = _assetManager.getAssetPack(packs[i]);
							
							// This is the main mechanism for releasing referenced asset packs.
							if(assetPack.getStatus() == AssetPackStatus.LOADED)
							{
								assetPack.release();
							}
						}
					}
				}
			}

			// Release data and any other resources
			view.releaseData();

			// Dispose of references
			assetPacks = null;
			assetReferences = null;
		}
	}
}
