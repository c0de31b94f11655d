/*
 * Returns an element's existing view, or creates a UIButton or UISliderButton for it and
 * configures the label from the class parameters. Label text defaults to empty, vertical alignment
 * to centre and single-line to true. An existing view is returned without setup or parameters
 * being applied again.
 */
using System;
using Slingshot.Core;
using Slingshot.Assets;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Display
{
	public class UIButtonInstanceBuilder : ViewInstanceBuilder
	{
		public UIButtonInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository)
		{
		}
		
		public override View buildView(IDisplayElement element, Type viewClass)
		{
			// Assumes the element is a DisplayElement.
			if((element as DisplayElement).view != null)
				return (element as DisplayElement).view;
			UIButton button = null;
			// Only an exact match with UISliderButton selects the slider. Any other class,
			// including subclasses, gets a plain UIButton.
			if (viewClass == typeof(UISliderButton))
			{
				button = DisplayElementUtils.createViewFromElement<UISliderButton>(element) as UISliderButton;
			}
			else
			{
				button = DisplayElementUtils.createViewFromElement<UIButton>(element) as UIButton;
			}
			button.hasBuiltUsingGameObjectOnce = true;
			button.setup(element.name, true);
			
			IDisplayChildDescription child = element.instanceDescription;
			if(child != null)
			{
				IInstanceParamsGroup settings = child.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
				if(settings != null)
				{
					button.labelText = settings.getParam("txtLabel", string.Empty) as string;
					// An unrecognized value leaves labelVAlign as setup left it. Every mapped
					// alignment is horizontally centred.
					string verticalAlignent = settings.getParam("verticalAlignment", "center") as string;

					if(string.Equals("center", verticalAlignent))
						button.labelVAlign = TextAnchor.MiddleCenter;
					else if (string.Equals("top", verticalAlignent))
						button.labelVAlign = TextAnchor.UpperCenter;
					else if (string.Equals("bottom", verticalAlignent))
						button.labelVAlign = TextAnchor.LowerCenter;

					button.labelTextSingleLine = (bool)settings.getParam("singleLine", true);
				}
			}
			return button;
		}
		
	}

}
