/*
 * Temporarily lifts a display element into an FTUE dialog and decorates it with text and info
 * views. The constructor records the element's original parent, sibling index and scale. addText
 * and addInfo create hidden views, attach them to the element or to a given parent, and postpone
 * positioning until each view initializes. changeParent moves the element and each stored view
 * under the dialog, applies stored sibling indices and shows the views. dispose disposes the
 * views, then either puts the element back in its recorded place and scale or disposes it when no
 * parent was recorded.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lanmefen.Logging;
using Slingshot.Game;

namespace Slingshot.Display
{
	public class FTUETargetedObject
	{
		private DisplayElement _displayElement;
		private GameObject _parentGameObject;
		private int _siblingIndex;
		private bool _worldPositionStays;
		private float _scaleX;
		private float _scaleY;
		private float _padding;
		private const float DEFAULT_TEXT_WIDTH = 150.0f;
		private const float DEFAULT_TEXT_HEIGHT = 50.0f;
		private const int DEFAULT_FONT_SIZE = 15;
		/// <summary>
		/// Each entry pairs a created view with the sibling index changeParent applies to it; -1,
		/// which addText always uses, leaves the order that SetParent produces.
		/// </summary>
		private List<InfoView> _views = new List<InfoView>();
		/// <summary>
		/// With a null element this logs and returns, leaving parent, index, scale and the
		/// worldPositionStays flag at their defaults.
		/// </summary>
		public FTUETargetedObject(DisplayElement displayElement, bool worldPositionStays)
		{
			_padding = 20.0f;
			_displayElement = displayElement;
			if (_displayElement == null)
			{
				Lanmefen.Logging.Logger.LogError(LogGroups.Gameplay, "FTUETargetedObject : Display Element is null");
				return;
			}
			// The parent captured here is what dispose uses to choose between restoring the
			// element and disposing it.
			_parentGameObject = _displayElement.gameObject.transform.parent.gameObject;
			_siblingIndex = _displayElement.gameObject.transform.GetSiblingIndex();
			_scaleX = _displayElement.scaleX ;
			_scaleY = _displayElement.scaleY ;
			_worldPositionStays = worldPositionStays;
		}
		
		public object displayElement
		{
			get { return _displayElement; }
		}
		
		public CustomTextView addText(string text, FTUEAlignment viewAlignment = FTUEAlignment.AUTO, FTUEAlignment textAlignment = FTUEAlignment.AUTO,
			float width = DEFAULT_TEXT_WIDTH, float height = DEFAULT_TEXT_HEIGHT, int fontSize = DEFAULT_FONT_SIZE, bool localized  = true, float xPadding = 0.0f,
			float yPadding = 0.0f, float defaultPadding = -1.0f, DisplayElement parentDisplayElement = null)
		{
			// Sizes are scaled by the display aspect ratios; for example, the default width of 150
			// with a widthAspectRatio of 1.2 becomes 180.
			width *= DisplayGlobalContext.widthAspectRatio;
			height *= DisplayGlobalContext.heightAspectRatio;
			CustomTextView view = DisplayElementUtils.createView<CustomTextView>("ftueText", null, typeof(TextElement));
			view.setup(width, height, fontSize, "ftueText", "body");
			view.xPadding = xPadding;
			view.yPadding = yPadding;
			// Views stay hidden until changeParent shows them inside the dialog.
			view.hide();
			InfoView data = new InfoView();
			data.view = view;
			data.index = -1;
			_views.Add(data);
			if (parentDisplayElement != null)
			{
				parentDisplayElement.addChild(view.element);			
			}
			else
			{
				_displayElement.addChild(view.element);
			}
			// A negative defaultPadding selects the object's own 20-unit padding. With the default
			// of -1 this gives 20, which setupText then multiplies by widthAspectRatio.
			view.callWhenInitialized(setupText, view, text, viewAlignment, textAlignment, localized,
				defaultPadding >= 0.0f ? defaultPadding : _padding);
			return view;
		}
		
		public FTUEInfoView addInfo(FTUEInfoLayout layout, FTUEAlignment infoAlignment = FTUEAlignment.AUTO, float xPadding = 0.0f,  float yPadding = 0.0f, 
			float defaultPadding = -1.0f, int index = -1, DisplayElement parentDisplayElement = null)
		{
			FTUEInfoView view = DisplayElementUtils.createView<FTUEInfoView>("FTUE");
			view.setup(layout);
			view.xPadding = xPadding;
			view.yPadding = yPadding;
			view.hide();
			InfoView data = new InfoView();
			data.view = view;
			data.index = index;
			_views.Add(data);
			if (parentDisplayElement != null)
			{
				parentDisplayElement.addChild(view.element);
			}
			else
			{
				_displayElement.addChild(view.element);
			}
			view.callWhenInitialized(setupInfo, view, infoAlignment, defaultPadding >= 0.0f ? defaultPadding : _padding);
			return view;
		}
		
		private void setupText(params object[] args)
		{
			CustomTextView view = (CustomTextView)args[0];
			string text = (string)args[1];
			FTUEAlignment viewAlignment = (FTUEAlignment)args[2];
			FTUEAlignment textAlignment = (FTUEAlignment)args[3];
			bool localized = (bool)args[4];
			// Padding is scaled by the width ratio alone, whichever side the view is placed on.
			float padding = (float)args[5] * DisplayGlobalContext.widthAspectRatio;
			view.textLocalizationEnabled = localized;
			view.text = text;
			
			RectTransform rect = view.element.GetComponent<RectTransform>();
			FTUEUtils.positionOutsideParent(rect, viewAlignment, padding);
			// An AUTO text alignment follows the view's own alignment.
			view.setTextAlignment(textAlignment == FTUEAlignment.AUTO ? viewAlignment : textAlignment);
			// The x and y offsets are added after positionOutsideParent, so they shift the
			// computed position and are not aspect-scaled here.
			rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + view.xPadding, rect.anchoredPosition.y + view.yPadding);
		}
		
		private void setupInfo(params object[] args)
		{
			FTUEInfoView view = (FTUEInfoView)args[0];
			FTUEAlignment infoAlignment = (FTUEAlignment)args[1];
			float padding = (float)args[2] * DisplayGlobalContext.widthAspectRatio;
			RectTransform rect = view.element.GetComponent<RectTransform>();
			FTUEUtils.positionOutsideParent(rect, infoAlignment, padding);
			rect.anchoredPosition = new Vector2(rect.anchoredPosition.x + view.xPadding, rect.anchoredPosition.y + view.yPadding);
		}
		
		public void changeParent(FTUEDialogView ftueView)
		{
			if(ftueView != null && _displayElement != null)
			{
				_displayElement.gameObject.transform.SetParent(ftueView.gameObject.transform, _worldPositionStays);
				foreach (InfoView data in _views)
				{
					if (data.view != null)
					{
						// Views are reparented with worldPositionStays true so they keep their
						// on-screen place beside the element, while the element itself uses the
						// constructor's flag.
						data.view.gameObject.transform.SetParent(ftueView.gameObject.transform, true);
						if (data.index >= 0)
						{
							data.view.gameObject.transform.SetSiblingIndex(data.index);
						}
						data.view.show();
					}
				}
			}
		}
		
		public void dispose()
		{
			for (int i = 0; i < _views.Count; i++)
			{
				_views[i].view.Dispose();
			}
			_views.Clear();
			// _views is null afterwards, so dispose must be the last call on this object.
			_views = null;

			// An element that had a parent is returned to the same sibling slot and scale it had
			// at construction.
			if (_parentGameObject != null)
			{
				_displayElement.transform.SetParent(_parentGameObject.transform, _worldPositionStays);
				_displayElement.transform.SetSiblingIndex(_siblingIndex);
				_displayElement.scaleX = _scaleX;
				_displayElement.scaleY = _scaleY;	
			}
			else
			{
				_displayElement.Dispose();
			}
		}
	}
}
