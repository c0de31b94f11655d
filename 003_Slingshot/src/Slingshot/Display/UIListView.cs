/*
 * A horizontal or vertical list built on a Unity layout group. setupList creates an "entriesBase"
 * holder under the view's element and an "entries" root inside it that carries the layout group.
 * addEntry defers insertion until the entry initializes. Insertion then updates the list, the
 * child views and the running maximum entry width and height. setDimensions sizes the layout
 * group's rect from those maximums and dispatches dimensionChanged with the new size, while
 * Unity's layout group positions the children.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

namespace Slingshot.Display
{

	public class UIListView : UILayoutEntry
	{
		public Signal<Vector2> dimensionChanged = new Signal<Vector2>();

		public enum Direction
		{
			/// <summary>
			/// the list is laid out horizontally
			/// </summary>
			Horizontal,

			/// <summary>
			/// the list is laid out vertically
			/// </summary>
			Vertical
		}
		protected Direction _direction;

		protected UnityEngine.UI.HorizontalOrVerticalLayoutGroup _layoutGroup;

		protected RectTransform _layoutGroupRectTransform;
		protected DisplayElement _entriesRoot;

		/// <summary>
		/// These maximums only grow, since removals and clears never lower them.
		/// </summary>
		protected float _maxEntryWidth;
		protected float _maxEntryHeight;
		
		protected bool _centerAlign = true;
		protected Vector3 _initialPosition = Vector3.zero;


		private float _relativeSpacing{get; set;}
		
		protected List<UILayoutEntry> _entries = new List<UILayoutEntry>();
		
		/// <summary>
		/// A multiplier applied to the list's main dimension in setDimensions, kept at 1 or above
		/// by setSpacing.
		/// </summary>
		private float _spacingFactor = 1f;

		public UIListView()
		{

		}

		public int numEntries
		{
			get 
			{
				return _entries.Count;
			}
		}

		public DisplayElement entriesRoot
		{
			get
			{
				return _entriesRoot;
			}
		}

		/// <summary>
		/// The setter stores the assigned value.
		/// </summary>
		public bool centerAlign
		{
			get
			{
				return _centerAlign;
			}
			set
			{
				if (_centerAlign == value) return;

				_centerAlign = value;
			}
		}
		/// <summary>
		/// Must run before any add, show or padding call, because those use _entriesRoot and
		/// _layoutGroup created here.
		/// </summary>
		public void setupList(float spacing, Direction direction = Direction.Horizontal, string name = null, bool centerAlign = false)
		{
			base.setup(name, false);

			_centerAlign = centerAlign;
			_relativeSpacing = spacing;
			
			_direction = direction;

			GameObject entriesRootObj = DisplayElementUtils.createEmptyGameObject ("entries", null, null);
			_entriesRoot = entriesRootObj.GetComponent<DisplayElement> ();
			
			GameObject entriesBaseObject = DisplayElementUtils.createEmptyGameObject ("entriesBase", null, null);
			DisplayElement entriesBaseElement = entriesBaseObject.GetComponent<DisplayElement> ();
			
			element.addChild (entriesBaseElement);
			entriesBaseElement.addChild (_entriesRoot);
              
              _initialPosition = entriesRootObj.transform.localPosition;

			      
			switch (direction) 
			{		
				case Direction.Vertical:
				{
					_layoutGroup = entriesRoot.addComponent<VerticalLayoutGroup>() as VerticalLayoutGroup;
					break;
				}
				case Direction.Horizontal:
				{
					_layoutGroup = entriesRoot.addComponent<HorizontalLayoutGroup>() as HorizontalLayoutGroup;
					break;
				}
			}
			
			_layoutGroupRectTransform = _layoutGroup.GetComponent<RectTransform>();
			// The rect starts empty and is sized by setDimensions as entries arrive.
			_layoutGroupRectTransform.sizeDelta = Vector2.zero;
		}


		public void addEntry(UILayoutEntry entry, int idx=-1, Action onAddedCallback=null)
		{
			// Always passes three arguments, which addEntryToList relies on when it reads args[2].
			entry.callWhenInitialized(addEntryToList, new object[]{entry, idx, onAddedCallback});
		}

		protected virtual void addEntryToList(params object[] args)
		{
			UILayoutEntry entry = (UILayoutEntry) args[0];
			
			int idx = (args.Length >= 2) ? (int)args[1] : -1;
			Action onAddedCallback = (Action)args[2];

			// An index that is negative or past the current child count appends instead of
			// inserting.
			if (idx < 0 || idx >= _entriesRoot.numChildren) 
			{
				_entriesRoot.addChild(entry.element);
				_entries.Add(entry);
			} 
			else 
			{
				_entriesRoot.addChildAt(entry.element, idx);
				_entries.Insert(idx, entry);
			}

			addChildView(entry, idx, false);

			_maxEntryHeight = Mathf.Max (_maxEntryHeight, entry.element.height);
			_maxEntryWidth = Mathf.Max (_maxEntryWidth, entry.element.width);

			setDimensions ();

			if (onAddedCallback != null)
			{
				onAddedCallback();
			}
		}

		/// <summary>
		/// An index out of range does nothing.
		/// </summary>
		public void removeEntryAtIndex(int idx)
		{
			UILayoutEntry entry = getEntryByIndex (idx);

			if (entry != null) 
			{
				_entriesRoot.removeChild (entry.element);
				removeChildView (entry);

				_entries.Remove (entry);

				// The size is rebuilt from the remaining entries along the list direction.
				setDimensions ();
			}
		}

		public void removeEntry(UILayoutEntry entry)
		{
			_entriesRoot.removeChild (entry.element);
			removeChildView (entry);

			_entries.Remove (entry);

			setDimensions ();
		}

		/// <summary>
		/// setDimensions is not called here, so the rect keeps its last size after clearing.
		/// </summary>
		public virtual void removeAllEntries()
		{
			while (_entries.Count > 0) 
			{
				_entriesRoot.removeChildAt (0);
				removeChildView (_entries[0]);
				_entries.RemoveAt (0); 
			}
		}

		/// <summary>
		/// An entry not in the list is added instead, and the show flag is not applied on that
		/// path.
		/// </summary>
		public void showEntry(UILayoutEntry entry, bool show=true)
		{
			int idx = _entries.IndexOf(entry);
			if(idx == -1) {addEntry(entry);return;}
			if (show)
			{
				_entries[idx].show();
			} 
			else 
			{ 
				_entries[idx].hide();
			}
		}

		public void showAllEntries(bool show=true)
		{
			foreach (UILayoutEntry entry in _entries) 
			{
				if (show) {
					entry.show();
				} else {
					entry.hide();
				}
			}
		}

		public void showEntryAtIndex(int index, bool show=true)
		{
			if(index < _entries.Count) 
			{
				if (show) 
				{
					_entries[index].show();
				} 
				else 
				{
					_entries[index].hide();
				}
			}
		}

		public UILayoutEntry getEntryByIndex(int idx)
        {
            if (idx > -1 && idx < _entries.Count) 
            {
                return _entries[idx];
            }
            
            return null;
        }

		public void setEntriesPivot(Vector2 pivot)
		{
			_entriesRoot.pivot = pivot;
		}

		/// <summary>
		/// Also switches child alignment: expanding height uses UpperCenter, and expanding width
		/// uses MiddleLeft.
		/// </summary>
		public void setForceExpandHeight(bool flag)
		{
			_layoutGroup.childForceExpandHeight = flag;
			_layoutGroup.childAlignment = TextAnchor.UpperCenter;
		}

		public void setForceExpandWidth(bool flag)
		{
			_layoutGroup.childForceExpandWidth = flag;
			_layoutGroup.childAlignment = TextAnchor.MiddleLeft;
		}

		/// <summary>
		/// Values below 1 get 1 added, so 0.2 becomes 1.2, while 1.5 stays 1.5.
		/// </summary>
		public void setSpacing(float spacing)
		{
			if(spacing < 1)
			{
				spacing += 1;
			}
			
			_spacingFactor = spacing;
		}

		/// <summary>
		/// Example, horizontal: maximum width 50, 4 entries, padding 10 and factor 1.2 give a width
		/// of 10 + 200 × 1.2 = 250 and a height equal to the maximum entry height. When padding
		/// exceeds the content size, padding alone is used. In vertical mode, the factor scales the
		/// width instead of the height. An empty list uses the single maximum entry size.
		/// </summary>
		public virtual void setDimensions()
		{
			float padding = 0;
			float entriesInLineSize = (_direction == Direction.Horizontal ? _maxEntryWidth : _maxEntryHeight) * numEntries;

            if (_direction == Direction.Horizontal)
            {
				padding = _layoutGroup.padding.left + _layoutGroup.padding.right;

				float value = (entriesInLineSize > 0 ? entriesInLineSize : _maxEntryWidth);
				
				_layoutGroupRectTransform.sizeDelta = new Vector2 (
	            	(padding > value ? padding : padding + value * _spacingFactor),
	                _maxEntryHeight);
            }
			else if(_direction == Direction.Vertical)
			{
				padding = _layoutGroup.padding.top + _layoutGroup.padding.bottom;

				float value = (entriesInLineSize > 0 ? entriesInLineSize : _maxEntryHeight);
				
				_layoutGroupRectTransform.sizeDelta = new Vector2 (
	            	_maxEntryWidth * _spacingFactor,
	                (padding > value ? padding : padding + value));
			}

			dimensionChanged.Dispatch(_layoutGroupRectTransform.sizeDelta);
		}

		public void setPadding(RectOffset padding)
		{
			_layoutGroup.padding = padding;
		}

		public List<UILayoutEntry> entries
		{
			get { return _entries; }
		}
	
	}
}
