/*
 * Registers display element and view types with the asset target registry and pairs each type with
 * the builder class that constructs it. Each builder is registered with the display object builder
 * factory and the description repository as its constructor arguments. Optional component keys are
 * mapped to the target class in the view component builder director. Execute performs all the
 * registrations in one pass.
 */
using System;

using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Display
{
	public class InitDisplayAssetTargetsCommand: ICommand
	{
		private IAssetTargetRegistry _assetTargetRegistry;
		private IDisplayObjectBuilderFactory _displayObjectBuilderFactory;
		private IDisplayDescriptionRepository _displayDescriptionRepository;
		private IViewComponentBuilderDirector _viewComponentBuilderDirector;

		public InitDisplayAssetTargetsCommand( IAssetTargetRegistry assetTargetRegistry, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository, IViewComponentBuilderDirector viewComponentBuilder  )
		{
			_assetTargetRegistry = assetTargetRegistry;
			_displayObjectBuilderFactory = displayObjectBuilderFactory;
			_displayDescriptionRepository = displayDescriptionRepository;
			_viewComponentBuilderDirector = viewComponentBuilder;
		}
		
		public void Execute()
		{
			// The five display element interfaces share DisplayElementInstanceBuilder and map no
			// component keys.
			this.registerDisplayTarget(typeof(IDisplayElement), typeof(DisplayElementInstanceBuilder));
			this.registerDisplayTarget( typeof( IMaskedDisplayElement ), typeof( DisplayElementInstanceBuilder ) );
			this.registerDisplayTarget( typeof( ITextDisplayElement ), typeof( DisplayElementInstanceBuilder ) );
			this.registerDisplayTarget( typeof( IAnimatedDisplayElement ), typeof( DisplayElementInstanceBuilder ) );
			this.registerDisplayTarget( typeof( IParticleDisplayElement ), typeof( DisplayElementInstanceBuilder ) );

			// Each key maps to this target class. UIListView takes two keys, and UIButton and
			// UIToggleButton share one builder class.
			this.registerDisplayTarget(typeof(AnchorView), typeof(AnchorViewInstanceBuilder), new string[]{"AnchorComponent"});
			this.registerDisplayTarget(typeof(TextView), typeof(TextViewInstanceBuilder), new string[]{"TextAlignment"});
			this.registerDisplayTarget(typeof(UIRadioGridView), typeof(UIGridViewInstanceBuilder));
			this.registerDisplayTarget(typeof(UIGridView), typeof(UIGridViewInstanceBuilder), new string[]{"GridComponent"});
			this.registerDisplayTarget(typeof(UIListView), typeof(UIListViewInstanceBuilder), new string[]{"HorizontalListComponent", "VerticalListComponent"});
			this.registerDisplayTarget(typeof(UIButton), typeof(UIButtonInstanceBuilder), new string[]{"ButtonComponent"});
			this.registerDisplayTarget(typeof(UITabButton), typeof(UITabButtonInstanceBuilder), new string[]{"TabButtonComponent"});
			this.registerDisplayTarget(typeof(UIToggleButton), typeof(UIButtonInstanceBuilder), new string[]{"ToggleButtonComponent"});
			this.registerDisplayTarget(typeof(UIDialogView), typeof(ViewInstanceBuilder));

			this.registerDisplayTarget(typeof(UIView), typeof(ViewInstanceBuilder));

			this.registerDisplayTarget(typeof(UIProgressMeter), typeof(ViewInstanceBuilder));
			// View is registered here without keys and twice more below, each time with
			// ViewInstanceBuilder and one common component key.
			this.registerDisplayTarget(typeof(View), typeof(ViewInstanceBuilder));

			//common components
			this.registerDisplayTarget(typeof(View), typeof(ViewInstanceBuilder), new string[]{"PanelBackingComponent"});
			this.registerDisplayTarget(typeof(View), typeof(ViewInstanceBuilder), new string[]{"ClipRectComponent"});
		}
		
		protected void registerDisplayTarget(Type targetClass, Type builderClass = null, string[] componentKeys = null){

			if(builderClass != null)
			{
				// The factory and the repository are passed as an object array, in that order.
				this._assetTargetRegistry.registerTargetWithBuilder(targetClass, builderClass, new object[] {this._displayObjectBuilderFactory, this._displayDescriptionRepository});

				// A null or empty key array skips the mapping step; otherwise each key is mapped
				// separately, in array order.
				if(componentKeys != null && componentKeys.Length > 0)
				{
					for(int i = 0; i < componentKeys.Length; i++ )
					{
						this._viewComponentBuilderDirector.mapKeyToClass(componentKeys[i], targetClass);
					}
				}

			}
			else
			{
				// Without a builder, the type is registered as a target only, and its component
				// keys are not mapped.
				this._assetTargetRegistry.registerTarget(targetClass);
			}
		}
	}
}
