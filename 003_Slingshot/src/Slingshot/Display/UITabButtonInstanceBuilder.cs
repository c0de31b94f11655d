/*
 * Builds a tab button for a display element, or returns the one the element already has. It
 * applies the label text, vertical alignment and single-line setting from the element's class
 * parameters when they are present.
 */
using System;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Slingshot.Display
{
    public class UITabButtonInstanceBuilder : UIButtonInstanceBuilder
	{
		public UITabButtonInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository) 
		{
		}

		public override View buildView(IDisplayElement element, Type viewClass)
		{
			// An element that already owns a UITabButton view gets it back as is, with no setup or
			// parameter reading.
			UITabButton tabButton = (element as DisplayElement).view as UITabButton;
			if (tabButton != null)
			{
				return tabButton;
			}

			tabButton = new UITabButton();
			tabButton.assignElement(element);
		    tabButton.hasBuiltUsingGameObjectOnce = true;
			tabButton.setup(element.name, true);

            // specific settings

			tabButton.nodeName = "button tab";
			IDisplayChildDescription desc = element.instanceDescription;
			if (desc != null)
			{
				IInstanceParamsGroup instanceParams = desc.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
				if (instanceParams != null)
				{
					// A missing label becomes an empty string.
					tabButton.labelText = instanceParams.getParam("txtLabel", string.Empty) as string;
					
					// Vertical Align
					string vAlignment = instanceParams.getParam("verticalAlignment", "center") as string;
					// Only "center", "top" and "bottom" are recognised; any other value leaves
					// labelVAlign at the button's default.
					if (string.Equals("center", vAlignment))
					{
						tabButton.labelVAlign = UnityEngine.TextAnchor.MiddleCenter;
					}
					else if (string.Equals("top", vAlignment))
					{
						tabButton.labelVAlign = UnityEngine.TextAnchor.UpperCenter;	
					}
					else if (string.Equals("bottom", vAlignment))
					{
						tabButton.labelVAlign = UnityEngine.TextAnchor.LowerCenter;	
					}

					// The cast expects the parameter to hold a bool, and true is used when it is
					// absent.
					tabButton.labelTextSingleLine = (bool)instanceParams.getParam("singleLine", true);
				}
			}
			
			return tabButton;
		}
	}
}
