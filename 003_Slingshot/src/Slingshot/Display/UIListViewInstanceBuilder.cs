/*
 * Builds a list view for a display element whose display object exists, and logs an error
 * otherwise. The direction and relative entry margin come from the element's class parameter
 * group, and the margin defaults to 1.
 */
using System;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Display
{
	internal class UIListViewInstanceBuilder : ViewInstanceBuilder
	{
        public UIListViewInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository)
        {
		}    
		
		public override View buildView (IDisplayElement displayElement, Type viewClass)
		{
			UIListView list = null;
			
			// Error checking to make sure that we actually built the display object version of the symbol
			if ((displayElement as DisplayElement).displayObject != null)
			{
				IDisplayChildDescription desc = displayElement.instanceDescription;
				IInstanceParamsGroup instanceParams = desc.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
				float relativeMargin = 1f;
				// Any parameter type other than "HorizontalListComponent" produces a vertical
				// list.
				UIListView.Direction dir = instanceParams.paramsType.Equals("HorizontalListComponent") ? UIListView.Direction.Horizontal : UIListView.Direction.Vertical;

			    // The margin key depends on the direction; for example, a vertical list reads
			    // vListRelativeEntryMargin and falls back to 1 when it is absent.
			    switch (dir) {
				    case UIListView.Direction.Horizontal:
				        relativeMargin = instanceParams.getFloatParam("hListRelativeEntryMargin", 1);
				        break;
				    case UIListView.Direction.Vertical:
				        relativeMargin = instanceParams.getFloatParam("vListRelativeEntryMargin", 1);
				        break;
				}
			    
				list = DisplayElementUtils.createViewFromElement(viewClass, displayElement) as UIListView;
			    // The view is marked as built from an existing game object before setupList runs.
			    list.hasBuiltUsingGameObjectOnce = true;
			    list.setupList(relativeMargin, dir, displayElement.name);
			}
			else
			{
				Logger.LogError(LogGroups.Display, $"\nFailed to create a UI List named {displayElement.name} because it's not an {typeof(IDisplayElement).ToString()} object type.\nPlease make sure that the ui list symbol has the ui list properties setup correctly.");
			}
			// Null when the display object was missing.
			return list;
		}
	}
}
