/*
 * Builds an AnchorView for a display element and sets the pivot of the element's RectTransform. It
 * reads anchor size, alignment and scaling flags from the element's class parameter group and
 * passes them to the view's setup. Width and height are scaled by the global aspect ratios, and
 * the vertical alignment is flipped so that a stored 0 becomes 1. Returns null when the element
 * has no instance description.
 */
using System;
using Slingshot.Core;
using Slingshot.Assets;
using UnityEngine;

namespace Slingshot.Display
{
	public class AnchorViewInstanceBuilder : ViewInstanceBuilder
	{
		public AnchorViewInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository)
		{
			
		}
		
		public override View buildView(IDisplayElement displayElement, Type viewClass)
		{
			AnchorView view = null;
			float anchorWidth = 0;
			float anchorHeight = 0;
			float anchorHAlignment = 0;
			// These are the values used when no class parameter group exists. The vertical default
			// of 1 matches a stored 0 after the flip below.
			float anchorVAlignment = 1;
			bool anchorRestrictMaxScale = false;
			bool anchorAlignDisplayObject = false;
			
			IDisplayChildDescription child = displayElement.instanceDescription;
			if ( null == child)
			{
				return null;
			}
			IInstanceParamsGroup settings = child.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
			if (null != settings)
			{
				anchorWidth = settings.getFloatParam("anchorWidth", 0) * DisplayGlobalContext.widthAspectRatio;
				anchorHeight = settings.getFloatParam("anchorHeight", 0) * DisplayGlobalContext.heightAspectRatio;
				anchorHAlignment = settings.getFloatParam("anchorHAlignment", 0);
				// Flipped so the value counts from the bottom. For example, a stored 0.25 becomes
				// 0.75, which matches how yOffset is derived for the pivot below.
				anchorVAlignment = 1 - settings.getFloatParam("anchorVAlignment", 0);
				anchorRestrictMaxScale = (bool)settings.getParam("anchorRestrictMaxScale", false);
				// When the group exists, this flag defaults to true, while the initial value used
				// without a group is false.
				anchorAlignDisplayObject = (bool)settings.getParam("anchorAlignDisplayObject", true);
			}
			
			view = DisplayElementUtils.createViewFromElement(viewClass, displayElement) as AnchorView;
			view.hasBuiltUsingGameObjectOnce = true;
			view.setup(displayElement, _displayDescriptionRepository, _displayObjectBuilderFactory, anchorWidth, anchorHeight, anchorHAlignment, anchorVAlignment, anchorRestrictMaxScale, anchorAlignDisplayObject);
			
			RectTransform rectTransform = view.element.GetComponent<RectTransform>();
			float xOffset = 0;
			float yOffset = 1;
			// The pivot is taken from where the origin sits inside the box. For example, left -20
			// with width 80 gives x 0.25, and top -10 with height 40 gives y 0.75. A zero or
			// negative size keeps that axis at the (0,1) top-left default.
			if (displayElement.description.width>0)
			{
				xOffset = Mathf.Abs(displayElement.description.left)/displayElement.description.width;
			}
			if (displayElement.description.height>0)
			{
				yOffset = 1 - Mathf.Abs(displayElement.description.top)/displayElement.description.height;
			}
			
			rectTransform.pivot = new Vector2(xOffset, yOffset);
			
			return view;
		}
	}
}
