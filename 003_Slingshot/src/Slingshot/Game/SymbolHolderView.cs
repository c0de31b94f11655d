/*
 * Places symbol views onto a set of anchor child views, one symbol per anchor. setSymbols must run
 * before putSymbols to supply the normal and free-spin symbol pools and the container that symbols
 * return to. onInitialize collects the anchors and takes a base y from the parent element. Each
 * putSymbols call moves the previously shown symbols back to the container and makes them visible.
 * It then parents the new symbols to their anchors, records them, and moves anchors holding tall
 * symbols to the end of the sibling order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class SymbolHolderView : View
	{
		private List<SymbolBasicView> _symbols;
		private List<SymbolBasicView> _symbolsFreeSpin;
		private List<AnchorView> _anchors;
		private List<SymbolBasicView> _currentShownSymbols;
		/// <summary>
		/// For each slot, the anchor's y plus baseY, recorded when a symbol was placed there.
		/// </summary>
		private List<float> _currentShownSymbolsBaseY;
		/// <summary>
		/// The parent element's y, captured at initialization and added to each anchor's y.
		/// </summary>
		private float baseY;
		private DisplayElement _symbolContainer;
		
		[Asset(manual = "true")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}
		
		public override void setup(string name = null, bool isInteractive = false)
		{
			base.setup(name, isInteractive);
			_currentShownSymbols = new List<SymbolBasicView>();
			_currentShownSymbolsBaseY = new List<float>();
			shouldTickChildren = false;
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();
			_anchors = new List<AnchorView>(_element.getChildViews<AnchorView>(false));
			baseY = element.parent.y;
			shouldTickChildren = false;
		}
		
		/// <summary>
		/// Releases the lists. The symbol views in them are not disposed here.
		/// </summary>
		public override void Dispose(bool calledFromOnDestroy)
		{
			_currentShownSymbols.Clear();
			_currentShownSymbols = null;
			_currentShownSymbolsBaseY.Clear();
			_currentShownSymbolsBaseY = null;
			_anchors.Clear();
			_anchors = null;
			
			base.Dispose(calledFromOnDestroy);
		}
		
		/// <summary>
		/// Keeps the given list references rather than copies, so later changes to those lists are
		/// seen by putSymbols.
		/// </summary>
		public void setSymbols(List<SymbolBasicView> symbols, List<SymbolBasicView> symbolsFreeSpin, List<string> tallSymbols, DisplayElement symbolsContainer)
		{
			_symbolContainer = symbolsContainer;
			_symbols = symbols;
			_symbolsFreeSpin = symbolsFreeSpin;
		}
		
		/// <summary>
		/// symbolIndexes needs at least one entry per anchor. An entry of -1 skips that anchor, so
		/// its slot in the shown lists is not updated.
		/// </summary>
		public void putSymbols(List<int> symbolIndexes, List<string> tallSymbols, bool isInFreeSpinMode)
		{
			int count = _anchors.Count;
			
			SymbolBasicView symbol;
			int currentShownSymbolsCount = _currentShownSymbols.Count;
			
			// SetParent with false keeps each symbol's local position, rotation and scale instead
			// of its world placement.
			for (int i = 0; i < currentShownSymbolsCount; i++)
			{
				symbol = _currentShownSymbols[i];
				if (symbol != null)
				{
					symbol.element.displayObject.transform.SetParent(_symbolContainer.displayObject.transform, false);
					symbol.element.visible = true;
				}
			}
			
			List<AnchorView> tallAnchors = new List<AnchorView>();
			for (int i = 0; i < count; i++)
			{
				// Example: with three anchors and indexes [2, -1, 0], anchor 0 gets pool symbol 2,
				// anchor 1 is skipped, and anchor 2 gets pool symbol 0.
				if (symbolIndexes[i] != -1)
				{
					symbol = getSymbolForIndex(symbolIndexes, i, isInFreeSpinMode);
					symbol.element.displayObject.transform.SetParent(_anchors[i].element.displayObject.transform, false);
					if (tallSymbols.Contains(symbol.symbolId))
					{
						tallAnchors.Add(_anchors[i]);
					}
					// Appends when the list has no slot i yet and overwrites slot i otherwise. The
					// same rule is used for the shown-symbol list below.
					if (i >= _currentShownSymbolsBaseY.Count)
					{
						_currentShownSymbolsBaseY.Add(_anchors[i].element.y + baseY);
					}
					else
					{
						_currentShownSymbolsBaseY[i] = _anchors[i].element.y + baseY;
					}
					
					if (i >= _currentShownSymbols.Count)
					{
						_currentShownSymbols.Add(symbol);
					}
					else
					{
						_currentShownSymbols[i] = symbol;
					}
				}
			}
			
			// In Unity's UI, later siblings draw over earlier ones, so a tall symbol's anchor
			// moved to last draws above its neighbours.
			foreach (AnchorView anchor in _anchors)
			{
				if (tallAnchors.Contains(anchor) && (anchor.element != null))// GAMS-6518, Sometimes this.element.displayObject is null due to el Object is destroyed with error message: MissingComponentException
				{
					anchor.element.displayObject.transform.SetAsLastSibling();
				}
			}
		}
		
		private SymbolBasicView getSymbolForIndex(List<int> symbolIndexes, int i, bool isInFreeSpinMode)
		{
			// Picks the pool by free-spin mode; the index must lie within that pool.
			return isInFreeSpinMode ? _symbolsFreeSpin[symbolIndexes[i]] : _symbols[symbolIndexes[i]];
		}
		
		public int length
		{
			get
			{
				return _anchors.Count;
			}
		}
		
		/// <summary>
		/// The index is a slot position in the list filled by putSymbols.
		/// </summary>
		public void setSymbolsVisible(int index, bool visible)
		{
			_currentShownSymbols[index].element.visible = visible;
		}
		
		public void setAllSymbolsVisible(bool visible)
		{
			for (int i = 0; i < _currentShownSymbols.Count; i++)
			{
				_currentShownSymbols[i].element.visible = visible;
			}
		}
		
		public string getSymbolIdFromIndex(int index)
		{
			return _currentShownSymbols[index].symbolId;
		}
	}
}
