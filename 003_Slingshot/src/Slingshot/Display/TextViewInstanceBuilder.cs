/*
 * Builds a TextView for a text element after applying its class parameters. A verticalAlignment of
 * center, top or bottom is combined with the description's horizontal alignment into a single
 * TextAnchor. singleLine is read with a default of true and assigned to the element before the
 * view is created, which turns on the element's fit logic. getElementClass reports
 * ITextDisplayElement.
 */
using System;
using Slingshot.Core;
using Slingshot.Assets;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Display
{
	public class TextViewInstanceBuilder : ViewInstanceBuilder
	{
		public TextViewInstanceBuilder(object target, IAssetMetadata assetMetadata, IDisplayObjectBuilderFactory displayObjectBuilderFactory, IDisplayDescriptionRepository displayDescriptionRepository) : base(target, assetMetadata, displayObjectBuilderFactory, displayDescriptionRepository)
		{
		}
		
		override protected Type getElementClass()
		{
			return typeof(ITextDisplayElement);
		}
		
		override public View buildView(IDisplayElement displayElement, Type viewClass)
		{
			TextElement element = (displayElement as TextElement);
			bool singleLine = true;
			
			IDisplayChildDescription child = displayElement.instanceDescription;
			if ( null != child)
			{
				IInstanceParamsGroup settings=child.getParamsGroupForMutex(ViewComponentMutexes.CLASS);
				if (null != settings)
				{
					string verticalAlignment = settings.getParam( "verticalAlignment", "") as string;
					// An empty or missing verticalAlignment leaves the alignment untouched. An
					// unrecognized value sets UpperCenter.
					if (verticalAlignment != "")
					{
						TextAnchor alignment = TextAnchor.UpperCenter;
						// Left and Right map to that side, and any other horizontal value centres.
						// For example, "bottom" with Right gives LowerRight.
						HAlignment textHAlignment =  (element.description as ITextFieldDisplayElementDescription).hAlignment;
						
						if (string.Equals("center", verticalAlignment))
						{
							if(textHAlignment == HAlignment.Left)
							{
								alignment = TextAnchor.MiddleLeft;
							}
							else if(textHAlignment == HAlignment.Right)
							{
								alignment = TextAnchor.MiddleRight;
							}
							else
							{
								alignment = TextAnchor.MiddleCenter;
							}
						}
						else
						if (string.Equals("top", verticalAlignment))
						{
							if(textHAlignment == HAlignment.Left)
							{
								alignment = TextAnchor.UpperLeft;
							}
							else if(textHAlignment == HAlignment.Right)
							{
								alignment = TextAnchor.UpperRight;
							}
							else
							{
								alignment = TextAnchor.UpperCenter;
							}
						}
						else
						if (string.Equals("bottom", verticalAlignment))
						{
							if(textHAlignment == HAlignment.Left)
							{
								alignment = TextAnchor.LowerLeft;
							}
							else if(textHAlignment == HAlignment.Right)
							{
								alignment = TextAnchor.LowerRight;
							}
							else
							{
								alignment = TextAnchor.LowerCenter;
							}
						}
						element.vAlign = alignment;
					}
					singleLine = (bool)settings.getParam( "singleLine", true);
				}
			}
			// Assigned even without settings, so every built text element gets fitting enabled,
			// single-line by default.
			element.singleLine = singleLine;
			TextView textView = DisplayElementUtils.createViewFromElement(viewClass, (IDisplayElement)element) as TextView;
			textView.hasBuiltUsingGameObjectOnce = true;
			textView.setup(element.name, true);
			
			return textView;
		}
	}
}
