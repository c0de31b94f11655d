/*
 * A grid container that places entries on a Unity GridLayoutGroup added to its own element and
 * uses a UIGridManager to measure them. addEntry defers work until each entry initializes. The
 * first initialized entry sets the cell size and canvas size, each entry beyond a full row grows
 * the canvas height, and each entry is then added to the canvas, the child views and _gridEntries
 * before the manager places it. After every placement, spaceEntries copies the manager's size
 * differences into the layout group spacing. Removals that realign rerun the manager over all
 * remaining entries.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Slingshot.Display
{
	public class UIGridView : UILayoutEntry
    {
		protected UIGridManager _gridManager;
        protected List<UILayoutEntry> _gridEntries;
		protected Point _gridAlignment;
        protected DisplayElement _gridCanvas;
        
        /// <summary>
        /// Set once the canvas has been sized from an initialized entry. removeAllEntries clears it
        /// so sizing can happen again.
        /// </summary>
        private bool _isInitialGridCanvasResizingDone;
        /// <summary>
        /// Counts addEntry calls in the current row at call time, not at initialization time.
        /// </summary>
        private int NUMBER_OF_ELEMENTS_IN_CURRENT_ROW;
        
        private int MAX_ELEMENTS_IN_A_ROW = 1;
        
		public UIGridView ()
		{
		}

		public virtual void setup(UIGridManager gridManager, Point gridAlignment = null, string name = null)
        {   
            base.setup(name, false);
			_isInitialGridCanvasResizingDone = false;
			_gridManager = gridManager;	
			_gridAlignment = (gridAlignment != null) ? gridAlignment : new Point (0.5f, 0.5f);
            _gridEntries = new List<UILayoutEntry>();

            _gridCanvas = element;
            
            GridLayoutGroup gridLayoutGroup = _gridCanvas.addComponent<GridLayoutGroup>();
            
            gridLayoutGroup.childAlignment = TextAnchor.MiddleCenter;
            
            // Only a positive count fixes the column number. Otherwise GridLayoutGroup keeps its
            // own flexible constraint.
            if(_gridManager.entriesPerStack > 0)
            {
				gridLayoutGroup.constraint = UnityEngine.UI.GridLayoutGroup.Constraint.FixedColumnCount;
                gridLayoutGroup.constraintCount = _gridManager.entriesPerStack;
            }
            
            // A non-positive entriesPerStack (-1 is one unbounded stack) leaves the flexible grid
            // one entry per row, as wide as the canvas sized for it.
            MAX_ELEMENTS_IN_A_ROW = Math.Max(1, gridManager.entriesPerStack);
            NUMBER_OF_ELEMENTS_IN_CURRENT_ROW = 0;
		}

		/// <summary>
		/// Example: an image described as 120 wide with a layout width of 100 and an entry margin
		/// of 4 gives a horizontal spacing of 24.
		/// </summary>
		void spaceEntries()
		{
			GridLayoutGroup gridLayoutGroup  = _gridCanvas.GetComponent<UnityEngine.UI.GridLayoutGroup>();
			gridLayoutGroup.spacing =  new UnityEngine.Vector2(gridManager.maxEntryActualWidthInStack-gridManager.maxEntryWidthInStack+gridManager.entryMargins.x, (gridManager.maxEntryActualHeightInStack-gridManager.maxEntryHeightInStack)+gridManager.entryMargins.y);
		}
		/// <summary>
		/// Every child initialization triggers a full re-layout through the manager.
		/// </summary>
		public override void onChildViewInitialized(View view)
		{
			base.onChildViewInitialized(view);
			alignEntries();
		}
        
        private void adjustGridCanvasSize(object[] args)
        {
            UILayoutEntry entry = (UILayoutEntry) args[0];
            
            // Only the first queued entry to initialize sizes the canvas; later queued calls
            // return early so accumulated row height is kept.
            if(_isInitialGridCanvasResizingDone)
            {
                return;
            }
            _isInitialGridCanvasResizingDone = true;
            
            RectTransform rt  = _gridCanvas.displayObject.gameObject.GetComponent<RectTransform>();
            
            // The cast happens before the doubling, so a margin of 3.7 becomes 3 and then 6.
            int BASE_X = (int) _gridManager.entryMargins.x * 2;
            int BASE_Y = (int) _gridManager.entryMargins.x * 2;  
            
            // Example: 3 per row, entrySpacing.x 1 and entries 100 wide give 2 + 300 plus BASE_X
            // for the canvas width.
            float columnWidth = (MAX_ELEMENTS_IN_A_ROW - 1) * _gridManager.entrySpacing.x;
            float elementsWidth = MAX_ELEMENTS_IN_A_ROW * entry.layoutWidth;
            
            float columnHeight = BASE_Y + entry.layoutHeight;    
            
            // All cells take the size of this first entry.
            _gridCanvas.displayObject.GetComponent<GridLayoutGroup>().cellSize = new UnityEngine.Vector2(entry.layoutWidth, entry.layoutHeight);
            
            rt.sizeDelta = new Vector2(BASE_X + columnWidth + elementsWidth, columnHeight);
        }
        
        /// <summary>
        /// Each extra row adds the vertical entry spacing plus the entry's height to the existing
        /// canvas height.
        /// </summary>
        private void adjustGridCanvasHeight(object[] args) 
        {
            UILayoutEntry entry = (UILayoutEntry) args[0];
            
            RectTransform rt  = _gridCanvas.displayObject.gameObject.GetComponent<RectTransform>();
            
            float rowY = _gridManager.entrySpacing.y; 
            float columnHeight = rowY + entry.layoutHeight;
            
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y + columnHeight);
        }
		public void addEntry(UILayoutEntry entry, int idx=-1)
        {
            if(!_isInitialGridCanvasResizingDone)
            {  
                entry.callWhenInitialized(adjustGridCanvasSize, new object[]{entry});
            }

            // With 3 per row, the fourth call makes the count 4, queues a height increase and
            // restarts the count at 1. The first row's height is already included in the initial
            // size.
            NUMBER_OF_ELEMENTS_IN_CURRENT_ROW++;
            if(NUMBER_OF_ELEMENTS_IN_CURRENT_ROW > MAX_ELEMENTS_IN_A_ROW)
            {
                entry.callWhenInitialized(adjustGridCanvasHeight, new object[]{entry});
                NUMBER_OF_ELEMENTS_IN_CURRENT_ROW = 1;
            }
            
            entry.callWhenInitialized(addEntryToGrid, new object[]{entry, idx});
		}

        /// <summary>
        /// An idx that is negative or past the canvas child count appends the entry to the canvas.
        /// _gridEntries appends only when idx is exactly -1.
        /// </summary>
        protected void addEntryToGrid(params object[] args)
        {  
            UILayoutEntry entry = (UILayoutEntry) args[0];
            int idx = -1;
            
            if(args.Length >= 2) 
            {
                idx = (int) args[1];
            }

            if(idx <0  || idx >= _gridCanvas.numChildren)
            {
                _gridCanvas.addChild(entry.element);
            } 
            else 
            {
                _gridCanvas.addChildAt(entry.element, idx); 
            }
            
            addChildView(entry, idx);
            
            if(idx == -1) 
            {
                _gridEntries.Add(entry);
            } 
            else 
            {
                _gridEntries.Insert(idx, entry);    
            }

            // Only the new entry is placed, continuing from the manager's current state rather
            // than resetting it.
            if( _gridManager != null) 
            {
                alignEntries(entry);
            }
        }

        /// <summary>
        /// Only the first entry that is the same reference is removed from the list. An entry not
        /// in the list is still removed as a child view.
        /// </summary>
        public void removeEntry(UILayoutEntry entry, bool forceReflow = true)
        {
            base.removeChildView(entry, true);
            for (int i = 0; i < _gridEntries.Count; i++)
            {
                if (object.ReferenceEquals(_gridEntries[i], entry))
                {
                    _gridEntries.RemoveAt(i);
                    if (forceReflow)
                    {
                        alignEntries();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Clearing the row count and the resize flag lets the next addEntry size the canvas again.
        /// With destroyEntry, Dispose runs before the entry leaves the list.
        /// </summary>
        public void removeAllEntries(bool destroyEntry = false)
        {
            while (_gridEntries.Count > 0)
            {
                base.removeChildView(_gridEntries[0], true);
                if ( destroyEntry )
                {
                    _gridEntries[0].Dispose();
                }
                _gridEntries.RemoveAt(0);
            }
            
            NUMBER_OF_ELEMENTS_IN_CURRENT_ROW = 0;
            _isInitialGridCanvasResizingDone = false;
            alignEntries();
        }

        public int numEntries
        {
            get 
            {
                return _gridEntries.Count;
            }
        }

		/// <summary>
		/// The uint index is cast to int. An index past the end throws from the list indexer.
		/// </summary>
		public void removeEntryAtIndex(uint index, bool forceRealignment = true)
        {
            UILayoutEntry entry = _gridEntries[(int) index];
            base.removeChildView(entry, true);
            _gridEntries.RemoveAt((int) index);
            
            if (forceRealignment)
            {
                alignEntries();
            }
		}

		/// <summary>
		/// A null entry means a full re-layout: reset, then place every entry in list order.
		/// Nothing happens until an element and a manager exist.
		/// </summary>
		protected void alignEntries(UILayoutEntry entry=null)
		{
			if(isElementAssigned() && _gridManager != null)
            {
                if(entry != null) 
                {
                    _gridManager.placeEntry(entry);
                } 
                else 
                {
                    _gridManager.reset();
                    for(int i = 0; i < _gridEntries.Count; i++)
                    {
                        _gridManager.placeEntry(_gridEntries[i]);
                    }
                }
                spaceEntries();
            }
		}

        /// <summary>
        /// Returns null rather than throwing when the index is out of range.
        /// </summary>
        public UILayoutEntry getEntryByIndex(int idx)
        {
            if (idx > -1 && idx < _gridEntries.Count) 
            {
                return _gridEntries[idx];
            }
            
            return null;
        }

        internal UIGridManager gridManager
        {
            get 
            {
                return _gridManager;
            }
        }
    }
}
