using System;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Display
{
    public class UIGridViewInstanceBuilder : ViewInstanceBuilder
	{
        public UIGridViewInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository) 
		{
		}

		public override View buildView (IDisplayElement displayElement, Type viewClass)
		{
			// Stays null when the element has no display object, so callers must handle a null
			// return.
			UIGridView grid = null;

			// Error checking to make sure that we actually built the display object version of the symbol
			if ((displayElement as DisplayElement).displayObject != null)
			{
				UIGridManager gridManager;
				// if we have a symbol name and it has instance parameters for a grid then setup the grid manager with it
				Point alignment = null;
				// A null instance description falls back to a default horizontal grid with no
				// alignment point.
				IDisplayChildDescription desc = displayElement.instanceDescription;
				if (desc != null)
				{
					IInstanceParamsGroup instanceParams = desc.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
					// Alignment values come from the designer params and default to 0 on both axes
					// when absent.
					alignment = new Point(instanceParams.getFloatParam("hListCanvasAlignment", 0), instanceParams.getFloatParam("vListCanvasAlignment", 0));
					gridManager = UIGridFactory.createGridManagerFromInstanceDescription(desc);
				}
				else // otherwise, create a default horizontal grid manager
				{
				    gridManager = UIGridFactory.createHorizontalGridManager();
				}
				
				// Create a grid view and setup its grid.
				grid = DisplayElementUtils.createViewFromElement(viewClass, displayElement) as UIGridView;
			  // Set before setup so the view treats its game object as already built.
			  grid.hasBuiltUsingGameObjectOnce = true;
				grid.setup(gridManager, alignment, displayElement.name);
			}
			else
			{
				Logger.LogError(LogGroups.Display, $"\nFailed to create a UI Grid named {displayElement.name} because it's not an {typeof(IDisplayElement).ToString()} object type.\nPlease make sure that the ui grid symbol has the ui grid properties setup correctly.");
			}

			return grid;
		}
	}
}
