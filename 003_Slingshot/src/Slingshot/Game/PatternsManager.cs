/*
 * Builds and drives the win overlays of a slot machine view: pooled symbol views and one pattern
 * view per pattern description are created up front, then attached to the anchors of windows named
 * in the evaluator's last result. addWinAnimations walks that result and, for each winning
 * combination, picks which pattern and which kind of symbol (XP, collectible, bonus, multiplier,
 * winning or expanding wild) to place. It records them in per-window and per-reel maps, with most
 * special symbols hidden at this point. As each reel stops, animateSymbolsOnReelLanding reveals
 * and animates what was stored for that reel, while showPattern, hidePattern, showSplat and
 * hideSplat fade or toggle the recorded patterns. clear returns everything to the pools between
 * results, and Dispose tears pools and anchors down for good.
 */
using Slingshot.Display;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Slingshot.Game
{
	/// <summary>
	/// One instance serves one machine view; the per-result maps are filled by addWinAnimations and
	/// emptied by clear, while the pools and anchors survive until Dispose.
	/// </summary>
	public class PatternsManager
	{
		// ////////////////////////////////////
		// Constants   ////////////////////////
		// ////////////////////////////////////
		
		private const string SYMBOL_WILD = "w"; // Wild
		/// <summary>
		/// The first character of a symbol id is compared against these to choose pool size and
		/// view class in createSymbolsPool, findSymbolFromPool and addSpecialSymbolToPool; any
		/// other first character is treated like a normal symbol.
		/// </summary>
		private const string SYMBOL_NORMAL = "s"; // Symbol
		private const string SYMBOL_BONUS = "b"; // Bonus
		private const string SYMBOL_XP = "x"; // Experience
		private const string SYMBOL_COLLECTIBLE = "c"; // Collectible

		// ////////////////////////////////////  
		// Members   //////////////////////////
		// ////////////////////////////////////  
		
		private string _gameLibrary;
		private string _symbolLibrary;
		
		/// <summary>
		/// Set only through the mainViewManager property and passed on to PatternView.fadeIn; it
		/// stays null until assigned.
		/// </summary>
		private MainViewManager _mainViewManager;
		
		// symbol pool << < Id, <list of symbols> >
		private Dictionary<string, List<SymbolBasicView>> _animatedSymbolsPool;
		
		// Current Symbols << < windowId, SymbolView> >
		private Dictionary<string, SymbolView> _currentSymbolsByWindows;
		/// <summary>
		/// Keyed by reel number written as a decimal string (reel 3 becomes "3"), holding at most
		/// one XP view per reel; the bonus, multiplier and collectible maps below use the same
		/// string keys.
		/// </summary>
		private Dictionary<string, XPSymbolView> _currentXpSymbolsByReelNumber;
		private Dictionary<string, SymbolView> _currentBonusSymbolsByReelNumber;
		private Dictionary<string, SymbolView> _currentMultiplierSymbolsByReelNumber;
		private Dictionary<string, CollectibleSymbolView> _currentCollectibleSymbolByReelNumber;
		/// <summary>
		/// Keyed by numeric reel number and holding the window id whose expanding wild sits on that
		/// reel; read again when the reel lands and when an overlaid window needs the wild's view.
		/// </summary>
		private Dictionary<uint, string> _currentExpandingWildWindowByReelNumber;
		
		// Current paterns << < WindowID, PatternView > >
		private Dictionary<string, PatternView> _currentPatterns;
		
		// Patterns POOL << < PatternID, PatternView > >
		private Dictionary<string, PatternView> _patternsPool;
		
		/// <summary>
		/// Taken from the model at construction; its reels, symbol set and patterns drive anchor,
		/// pool and pattern creation.
		/// </summary>
		private calvetra.cascade.proto.MachineModeDescription _machineDescription;
		private MachineModeModel _machineModel;
		/// <summary>
		/// Window id to anchor view; only windows that have an anchor with the same name get an
		/// entry, and every later _anchors[windowId] lookup relies on that.
		/// </summary>
		private Dictionary<string, AnchorView> _anchors;
		private MachineModeView _machineView;
		
		/// <summary>
		/// Child index of the background in the machine view, captured once at construction;
		/// pattern views are inserted directly above it.
		/// </summary>
		private int _backgroundDisplayIndex;
		/// <summary>
		/// Inactive holder for every pooled symbol and pattern view, so they stay out of the
		/// rendered scene until moved onto an anchor or into the machine view.
		/// </summary>
		private GameObject _patternsManagerSymbolPoolGO;
		private float _frameWidth;

		public PatternsManager (MachineModeView machineView, string gameLibrary, string symbolLibrary, MachineModeModel machineModel)
		{
			_gameLibrary = gameLibrary;
			_symbolLibrary = symbolLibrary;
			_machineDescription = machineModel.description;
			_machineView = machineView;
			_machineModel = machineModel;
			
			_currentSymbolsByWindows = new Dictionary<string, SymbolView>();
			_currentPatterns = new Dictionary<string, PatternView>();
			_currentXpSymbolsByReelNumber = new Dictionary<string, XPSymbolView>();
			_currentBonusSymbolsByReelNumber = new Dictionary<string, SymbolView>();
			_currentMultiplierSymbolsByReelNumber = new Dictionary<string, SymbolView>();
			_currentCollectibleSymbolByReelNumber = new Dictionary<string, CollectibleSymbolView>();
			_currentExpandingWildWindowByReelNumber = new Dictionary<uint, string>();

			// An existing object with this name is reused rather than duplicated; either way it is
			// reparented under the machine view and deactivated, which in Unity also deactivates
			// all pooled children placed under it.
			_patternsManagerSymbolPoolGO = GameObject.Find("patternsManagerSymbolPoolGO");
			if (_patternsManagerSymbolPoolGO == null)
			{
				_patternsManagerSymbolPoolGO = DisplayElementUtils.createGameObject("patternsManagerSymbolPoolGO");
			}
			_patternsManagerSymbolPoolGO.transform.SetParent(machineView.element.displayObject.transform);
			_patternsManagerSymbolPoolGO.SetActive(false);
			
			// Order matters: anchors and _frameWidth must exist before createPatternsPool hands
			// them to each PatternView.setup.
			createAnchorsMap();
			createSymbolsPool();
			createPatternsPool();
			
			_backgroundDisplayIndex = _machineView.element.getChildIndex(_machineView.background);
		}
		
		// ////////////////////////////////////
		// Private   //////////////////////////
		// ////////////////////////////////////  
		
		
		private void createAnchorsMap() // << < windowID , SymbolAnchor > >
		{
			// Walks every reel's window ids in description order and, for each id, takes the first
			// winSymbolAnchors entry whose name equals it. Windows with no matching anchor are
			// simply skipped. A window id listed twice keeps the same anchor.
			_anchors = new Dictionary<string, AnchorView>();
			
			List<AnchorView> surpriseoMeterAnchors = _machineView.winSymbolContainer.winSymbolAnchors;
			int anchorsCount = surpriseoMeterAnchors.Count;
			
			AnchorView anchorView;
			// reelCount is 1-based and never reset. anchorCount counts matched windows within the
			// current reel and is reset after each reel, so anchorCount == 1 marks the first
			// matched window of a reel.
			int reelCount = 0;
			int anchorCount = 0;
			
			//FRAME WIDTH STUFF
			Vector2 ReelAAnchor1Position = new Vector2();
			// After the loop, _frameWidth is the absolute x of reel 1's first anchor minus that of
			// reel 2's; both stay zero when no anchor matched. Example: x = -300 and x = -100 give
			// 300 - 100 = 200.
			Vector2 ReelBAnchor1Position = new Vector2();
			
			foreach (calvetra.cascade.proto.ReelDescription reel in _machineDescription.reels)
			{
				reelCount++;
				foreach (string windowId in reel.windowIds)
				{
					for(int i = 0; i < anchorsCount; i++)
					{
						anchorView = surpriseoMeterAnchors[i];
						
						if(anchorView.name == windowId)
						{
							anchorCount++;
							
							//FRAME WIDTH STUFF
							if(reelCount == 1 && anchorCount == 1)
							{
								ReelAAnchor1Position = anchorView.element.position;
							}
							if(reelCount == 2 && anchorCount == 1)
							{
								ReelBAnchor1Position = anchorView.element.position;
							}
							
							if(_anchors.ContainsKey(anchorView.name))
							{
								_anchors[anchorView.name] = anchorView;
							}
							else{
								_anchors.Add(anchorView.name, anchorView);
							}
							break;
						}
					}
				}
				anchorCount = 0;
			}
			
			//FRAME WIDTH STUFF
			_frameWidth = Mathf.Abs(ReelAAnchor1Position.x) - Mathf.Abs(ReelBAnchor1Position.x);
		}
		
		/// <summary>
		/// Preallocates views per symbol id, choosing class and count by the id's first character.
		/// Normal, wild and unknown types get 8 framed SymbolViews, bonus gets 2 frameless ones, XP
		/// gets 6 XPSymbolViews and collectible gets 4 frameless CollectibleSymbolViews. These are
		/// starting sizes only; findSymbolFromPool appends more when a list is exhausted.
		/// </summary>
		private void createSymbolsPool()
		{
			_animatedSymbolsPool = new Dictionary<string, List<SymbolBasicView>>();

			List<calvetra.cascade.proto.SymbolDescription> _symbols = _machineDescription.symbolSet;
			for (int i = 0; i < _symbols.Count; i++)
			{
				calvetra.cascade.proto.SymbolDescription symbol = _symbols[i];
				string symbolType = symbol.id.Substring(0, 1);
				switch (symbolType)
				{
				case SYMBOL_NORMAL:
					createSymbols(symbol.id, 8, true);
					break;
				case SYMBOL_WILD:
					createSymbols(symbol.id, 8, true);
					break;
				case SYMBOL_BONUS:
					createSymbols(symbol.id, 2, false);
					break;
				case SYMBOL_XP:
					createXpSymbols(symbol.id, 6);
					break;
				case SYMBOL_COLLECTIBLE:
					createCollectibleSymbols(symbol.id, 4, false);
					break;
				default:
					createSymbols(symbol.id, 8, true);
					break;
				}
			}
		}
		/// <summary>
		/// Every created view starts free and is parked under the inactive pool holder. Calling
		/// again for the same id replaces that id's list with the new one.
		/// </summary>
		private void createCollectibleSymbols(string symbolId, int numInstances, bool showFrame) // Current implementation is growable, so more symbols will be added if needed
		{
			List<SymbolBasicView> symbolsInPool = new List<SymbolBasicView>();
			for (int i = 0; i < numInstances; i++)
			{
				CollectibleSymbolView symbolHolder = DisplayElementUtils.createView<CollectibleSymbolView>("emptyView");
				symbolHolder.setupSymbolView(_symbolLibrary, _gameLibrary, symbolId, true, showFrame);
				symbolHolder.isFree = true;
				
				symbolsInPool.Add(symbolHolder as SymbolBasicView);

				symbolHolder.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
			}
			
			if (_animatedSymbolsPool.ContainsKey(symbolId))
			{
				_animatedSymbolsPool[symbolId] = symbolsInPool;
			}
			else
			{
				_animatedSymbolsPool.Add(symbolId, symbolsInPool);
			}
		}
		/// <summary>
		/// XP views are set up with only the symbol library and id, without the game library or a
		/// frame flag; otherwise pooling matches the other create methods.
		/// </summary>
		private void createXpSymbols(string symbolId, int numInstances) // Current implementation is growable, so more symbols will be added if needed
		{
			List<SymbolBasicView> symbolsInPool = new List<SymbolBasicView>();
			for (int i = 0; i < numInstances; i++)
			{
				XPSymbolView symbolHolder = DisplayElementUtils.createView<XPSymbolView>("emptyView");
				symbolHolder.setupSymbolView(_symbolLibrary, symbolId, true);
				symbolHolder.isFree = true;
				
				symbolsInPool.Add(symbolHolder as SymbolBasicView);
				
				symbolHolder.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
			}
			
			if (_animatedSymbolsPool.ContainsKey(symbolId))
			{
				_animatedSymbolsPool[symbolId] = symbolsInPool;
			}
			else
			{
				_animatedSymbolsPool.Add(symbolId, symbolsInPool);
			}
		}
		
		/// <summary>
		/// Builds numInstances SymbolViews for one id, all free and parked under the pool holder,
		/// and stores them as that id's list.
		/// </summary>
		private void createSymbols(string symbolId, uint numInstances, bool showFrame) // Current implementation is growable, so more symbols will be added if needed
		{
			List<SymbolBasicView> symbolsInPool = new List<SymbolBasicView>();
			for (int i = 0; i < numInstances; i++)
			{
				SymbolView symbolHolder = DisplayElementUtils.createView<SymbolView>("emptyView");
				symbolHolder.setupSymbolView(_symbolLibrary, _gameLibrary, symbolId, true, showFrame);
				symbolHolder.isFree = true;
				
				symbolsInPool.Add(symbolHolder as SymbolBasicView);
				
				symbolHolder.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
			}
			
			if (_animatedSymbolsPool.ContainsKey(symbolId))
			{
				_animatedSymbolsPool[symbolId] = symbolsInPool;
			}
			else
			{
				_animatedSymbolsPool.Add(symbolId, symbolsInPool);
			}
		}
		
		/// <summary>
		/// Creates one PatternView per pattern description, keyed by description id, so a repeated
		/// id makes Dictionary.Add throw. Each view is set up with the anchor map and _frameWidth
		/// and parked under the pool holder until addPatternOnView moves it into the machine view.
		/// </summary>
		private void createPatternsPool()
		{
			_patternsPool = new Dictionary<string, PatternView>();
			
			List<calvetra.cascade.proto.PatternDescription> descriptionsList = _machineDescription.patterns;
			for (int i = 0; i < descriptionsList.Count; i++)
			{
				calvetra.cascade.proto.PatternDescription description = descriptionsList[i];
				PatternView patternView = DisplayElementUtils.createView<PatternView>("emptyView");
				patternView.setup(_anchors, _machineModel.reelConfigs.patternConfigs, _gameLibrary, description, _frameWidth);
				_patternsPool.Add(description.id, patternView);

				patternView.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
			}
		}
		/// <summary>
		/// Makes every reel symbol visible again for each window of the last result, undoing the
		/// setAllSymbolsVisible(false) done when an expanding wild lands. It returns quietly when
		/// there is no model, evaluator or result, and skips windows without a reel view or symbol
		/// holder.
		/// </summary>
		public void forceEnableAllSymbolsOnSlot()
		{
			if (_machineModel == null ||
			    _machineModel.evaluator == null ||
				_machineModel.evaluator.lastResult == null)
			{
				return;
			}
			
			Dictionary<string, WindowValue> windows = _machineModel.evaluator.lastResult.windows;
			if (windows != null)
			{
				foreach (string key in windows.Keys)
				{
					WindowValue windowValue = windows[key];
					if (windowValue != null && 
					    windowValue.reelView != null &&
					    windowValue.reelView.symbolHolder != null)
					{
						windowValue.reelView.symbolHolder.setAllSymbolsVisible(true);
					}
				}
			}
		}
		// ////////////////////////////////////
		// Public   ///////////////////////////
		// ////////////////////////////////////
		
		public void clear()
		{
			//Clear and hide all current patterns
			if (_currentPatterns != null)
			{
				// Each current pattern is cleared, has its boxes made visible again and is hidden;
				// the views themselves stay in _patternsPool for the next result.
				foreach(var pair in _currentPatterns)
				{
					if (pair.Value != null)
					{
						pair.Value.clearPattern();
						pair.Value.setAllSymbolsVisible(true);
						pair.Value.hide();
					}
				}
				_currentPatterns.Clear();
			}
			
			
			//Free symbols && reset state to idle
			if (_currentSymbolsByWindows != null)
			{
				// Bonus, multiplier, expanding wild and collectible views were also stored here,
				// so some get freed again below, which only sets the same flag. Views are just
				// marked free and idle here; they stay on their anchors until the anchor loop at
				// the end.
				foreach (var pair in _currentSymbolsByWindows)
				{
					pair.Value.isFree = true;
					pair.Value.state = SymbolState.IDLE;
				}
				_currentSymbolsByWindows.Clear();
			}
			
			//Remove and free XP symbols
			if (_currentXpSymbolsByReelNumber != null)
			{
				// XP views are detached from their anchors as well as freed, since they were never
				// stored in _currentSymbolsByWindows.
				foreach(var pair in _currentXpSymbolsByReelNumber)
				{
					pair.Value.isFree = true;
					pair.Value.removeFromParentView(false);
				}
				_currentXpSymbolsByReelNumber.Clear();
			}
			
			//Remove and free collectible symbols
			if (_currentCollectibleSymbolByReelNumber != null)
			{
				foreach(var pair in _currentCollectibleSymbolByReelNumber)
				{
					pair.Value.isFree = true;
					pair.Value.removeFromParentView(false);
				}
				_currentCollectibleSymbolByReelNumber.Clear();
			}
			
			//Free Bonus symbols
			if (_currentBonusSymbolsByReelNumber != null)
			{
				// Bonus views are only marked free; their state is not reset here.
				foreach(var pair in _currentBonusSymbolsByReelNumber)
				{
					pair.Value.isFree = true;
				}
				_currentBonusSymbolsByReelNumber.Clear();
			}
			
			if (_currentMultiplierSymbolsByReelNumber != null)
			{
				foreach(var pair in _currentMultiplierSymbolsByReelNumber)
				{
					pair.Value.isFree = true;
					pair.Value.state = SymbolState.IDLE;
				}
				_currentMultiplierSymbolsByReelNumber.Clear();
			}
			
			//Reset expanding wilds
			_currentExpandingWildWindowByReelNumber = new Dictionary<uint, string>();
			
			//Deactivate the anchored game objects and clear the anchors
			if (_anchors != null)
			{
				// Anchors stay in the map for the next result; only their content is cleared and
				// any anchored game object deactivated.
				foreach (KeyValuePair<string,AnchorView> item in _anchors)
				{
					GameObject gameObject = item.Value.getAnchoredGameObject();
					if (gameObject != null)
					{
						gameObject.SetActive(false);
					}
					item.Value.clear(false,false);
				}
			}
		}
		/// <summary>
		/// Final teardown. It empties and nulls every map, clears the anchors, disposes pooled
		/// symbols and pattern views, and destroys the pool holder. The maps are used here without
		/// null checks, so it is meant to run once. Afterwards clear still returns without work,
		/// but the add, show and landing methods would hit null maps.
		/// </summary>
		public void Dispose()
		{
			_currentPatterns.Clear();
			_currentPatterns = null;
			_currentSymbolsByWindows.Clear();
			_currentSymbolsByWindows = null;
			
			_currentXpSymbolsByReelNumber.Clear();
			_currentXpSymbolsByReelNumber = null;
			
			_currentCollectibleSymbolByReelNumber.Clear();
			_currentCollectibleSymbolByReelNumber = null;
			
			_currentBonusSymbolsByReelNumber.Clear();
			_currentBonusSymbolsByReelNumber = null;
			
			_currentMultiplierSymbolsByReelNumber.Clear();
			_currentMultiplierSymbolsByReelNumber = null;
			
			_currentExpandingWildWindowByReelNumber.Clear();
			_currentExpandingWildWindowByReelNumber = null;
			
			foreach (KeyValuePair<string,AnchorView> item in _anchors)
			{
				GameObject gameObject = item.Value.getAnchoredGameObject();
				if (gameObject != null)
				{
					gameObject.SetActive(false);
				}
				item.Value.clear(false,false);
			}
			
			_anchors.Clear();
			_anchors = null;
			
			foreach (KeyValuePair<string,List<SymbolBasicView>> item in _animatedSymbolsPool)
			{
				foreach (SymbolBasicView symbol in item.Value)
				{
					symbol.Dispose(false);
				}
			}
			
			_animatedSymbolsPool.Clear();
			_animatedSymbolsPool = null;
			
			foreach (var item in _patternsPool)
			{
				if (item.Value != null)
				{
					item.Value.Dispose(false);
				}
			}
			_patternsPool.Clear();
			_patternsPool = null;

			// Destroying the holder also destroys any pooled view still parented under it,
			// following Unity's hierarchy rules.
			GameObject.Destroy(_patternsManagerSymbolPoolGO);
			_patternsManagerSymbolPoolGO = null;
		}
		/// <summary>
		/// Acts only on patterns attached by addPatternOnView since the last clear; an unknown id
		/// is ignored. fadeIn receives the current window-to-symbol map and whatever
		/// mainViewManager was assigned.
		/// </summary>
		public void showPattern(string patternId, SymbolState symbolState, bool showWinSymbolFrame)
		{
			PatternView patternView = _currentPatterns.ContainsKey(patternId) ? _currentPatterns[patternId] : null;
			
			if (patternView != null)
			{
				patternView.fadeIn(_currentSymbolsByWindows, symbolState, showWinSymbolFrame, _mainViewManager);
			}
		}
		/// <summary>
		/// Same lookup as showPattern; only the pattern boxes fade out, given the current
		/// window-to-symbol map.
		/// </summary>
		public void hidePattern(string patternId)
		{
			PatternView patternView = _currentPatterns.ContainsKey(patternId) ? _currentPatterns[patternId] : null;
			
			if (patternView != null)
			{
				patternView.fadeOutBoxes(_currentSymbolsByWindows);
			}
		}
		
		/// <summary>
		/// Resets alpha to 1 and shows every current pattern at once, with no fade.
		/// </summary>
		public void showSplat()
		{
			foreach (KeyValuePair<string,PatternView> item in _currentPatterns)
			{
				PatternView pattern = item.Value;
				pattern.element.alpha = 1.0f;
				pattern.show();
			}
		}
		
		public void hideSplat()
		{
			foreach (KeyValuePair<string,PatternView> item in _currentPatterns)
			{
				PatternView pattern = item.Value;
				pattern.hide();
			}
		}
		
		/// <summary>
		/// True when no overlay has been applied, a symbol exists, and its up and down expansion
		/// ranges sum to a non-zero value. For example, up 0 and down 2 gives 2, so it counts,
		/// while 0 and 0 does not.
		/// </summary>
		private bool isExpandingWild(WindowValue windowValue)
		{
			return !windowValue.overlayApplied && 
				windowValue.symbol != null &&
					windowValue.symbol.expandingUpRange + 
					windowValue.symbol.expandingDownRange != 0;
		}
		
		/// <summary>
		/// Expanding wilds are placed first so addWinningSymbolsOnView can find a reel's wild when
		/// an overlaid window needs it. Each combination is routed by the id of its first actual
		/// award only. Combinations with no award are skipped, and unnamed awards add a pattern
		/// only when the symbol combination is a win cycler.
		/// </summary>
		public void addWinAnimations()
		{
			BetterList<WinningCombination> winningCombinations = _machineModel.evaluator.lastResult.wins;
			Dictionary<string, WindowValue> windowsByWindowsIds =  _machineModel.evaluator.lastResult.windows;
			
			addExpandingWildsIfPresent(windowsByWindowsIds);
			
			for (int i = 0; i < winningCombinations.size; i++)
			{
				WinningCombination combination = winningCombinations[i];
				
				if(combination.actualAward.size > 0)
				{
					ActualAward actualAward = combination.actualAward[0];
					string awardId = actualAward.awardId;
					switch (awardId)
					{
					case "xp":
						// With a global bet multiplier above zero, the value is dfsXpMultiplier as
						// is. Otherwise it is level × award multiplier × bet multiplier for "xp" ×
						// booster. Example: 2 × 5 × 3 = 30, and a booster of 2 gives 60.
						long xpValue = 0;
						if ( _machineModel.evaluator.dfsGlobalBetMultiplier > 0 ) 
						{
							xpValue = (long) _machineModel.evaluator.dfsXpMultiplier;
						} 
						else 
						{
							xpValue = (long) _machineModel.getXPSymbolBetLevel() * (long) actualAward.multiplier * _machineModel.evaluator.getBetMultiplierForAward("xp");
							xpValue *= _machineModel.evaluator.boosterXPMultiplier;
						}
						
						for (int j = 0; j < combination.windowIds.size; j++)
						{
							string windowId = combination.windowIds[j];
							// The reel number is the single digit at index 1 of the window id, so
							// an id whose second character is 4 maps to reel 4. Only one digit is
							// read there.
							uint reelNumber = uint.Parse(windowId.Substring(1,1));
							WindowValue windowValue = windowsByWindowsIds[windowId];
							
							addXPSymbolOnView(reelNumber, xpValue, _machineModel.evaluator.boosterXPMultiplier, windowId, windowValue.symbol.id);
						}
						break;
					case "collectible":
						addPatternOnView(combination, windowsByWindowsIds);
						addCollectiblesSymbolsOnView(combination, windowsByWindowsIds);
						break;
					// Anticipation adds a pattern only for the collectible variant; plain
					// anticipation just stages bonus symbols.
					case "anticipation":
						if(combination.pattern.id == "anticipation")
						{
							addBonusSymbolsOnView(combination, windowsByWindowsIds);
						}
						else if(combination.pattern.id == "collectible_anticipation")
						{
							addPatternOnView(combination, windowsByWindowsIds);
							addCollectiblesSymbolsOnView(combination, windowsByWindowsIds);
						}
						break;
					// Stages the same symbols as anticipation but never adds a pattern.
					case "almost_anticipation":
						if(combination.pattern.id == "anticipation")
						{
							addBonusSymbolsOnView(combination, windowsByWindowsIds);
						}
						else if(combination.pattern.id == "collectible_anticipation")
						{
							addCollectiblesSymbolsOnView(combination, windowsByWindowsIds);
						}
						break;
					case "raining_money":
						addPatternOnView(combination, windowsByWindowsIds);
						addBonusSymbolsOnView(combination, windowsByWindowsIds);
						break;
					case "free_spins":
						addPatternOnView(combination, windowsByWindowsIds);
						addBonusSymbolsOnView(combination, windowsByWindowsIds);
						break;
					// The award id is passed as the multiplier view's type, which
					// animateSymbolsOnReelLanding later reads to pick a sound.
					case "electric_wild_transform":
						addMultiplierSymbolsOnView(combination, windowsByWindowsIds,"electric_wild_transform");
						break;
					case "waterworks_wild_transform":
						addMultiplierSymbolsOnView(combination, windowsByWindowsIds,"waterworks_wild_transform");
						break;
					case "generic_wild_transform_1":
						addMultiplierSymbolsOnView(combination, windowsByWindowsIds, "generic_wild_transform_1");
						break;
					case "generic_wild_transform_2":
						addMultiplierSymbolsOnView(combination, windowsByWindowsIds, "generic_wild_transform_2");
						break;
					default:
						if(combination.symbolCombination.winCycler)
						{
							addPatternOnView(combination, windowsByWindowsIds);
							addWinningSymbolsOnView(combination, windowsByWindowsIds);
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// For each window holding an expanding wild, it records the window against its reel,
		/// overwriting any earlier window on that reel. It then takes a view of that symbol from
		/// the pool, tags it by row, hides it, records it for the window and anchors it with the
		/// anchor made visible.
		/// </summary>
		private void addExpandingWildsIfPresent(Dictionary<string, WindowValue> windows)
		{
			foreach (string windowId in windows.Keys)
			{
				WindowValue windowValue = windows[windowId];
				
				if (isExpandingWild(windowValue))
				{
					uint reelNumber = uint.Parse(windowId.Substring(1, 1));
					
					if (_currentExpandingWildWindowByReelNumber.ContainsKey(reelNumber))
					{
						_currentExpandingWildWindowByReelNumber[reelNumber] = windowId;
						
					}
					else
					{
						_currentExpandingWildWindowByReelNumber.Add(reelNumber, windowId);
					}

					// The row is the digit at index 3 of the window id. 1 is top, 2 is middle and
					// 3 is bottom; any other digit leaves the view's type unchanged. For example,
					// a fourth character of 3 tags the view as bottom, which later lands as
					// LANDING_EXPAND_UP.
					uint windowRow = uint.Parse(windowId.Substring(3, 1));
					string symbolName = windowValue.symbol.id;
					SymbolView expandingWildView;

					expandingWildView = findSymbolFromPool(symbolName) as SymbolView;
					switch(windowRow)
					{
					case 1 : // Top
						expandingWildView.type = "expanding_wild_top";
						break;
					case 2 : // Middle
						expandingWildView.type = "expanding_wild_middle";
						break;
					case 3 : // Bottom
						expandingWildView.type = "expanding_wild_bottom";
						break;
					}
					expandingWildView.hide();
					
					if (_currentSymbolsByWindows.ContainsKey(windowId))
					{
						_currentSymbolsByWindows[windowId] = expandingWildView;
					}
					else
					{
						_currentSymbolsByWindows.Add(windowId, expandingWildView);
					}
					_anchors[windowId].setView(expandingWildView, false);
					_anchors[windowId].element.visible = true;
				}
			}
		}
		
		/// <summary>
		/// Only the first window seen on each reel gets a bonus view. Later windows on a reel
		/// already in _currentBonusSymbolsByReelNumber are skipped, including windows from other
		/// combinations in the same result.
		/// </summary>
		private void addBonusSymbolsOnView(WinningCombination winCombination, Dictionary<string, WindowValue> windows)
		{
			for (int i = 0; i < winCombination.windowIds.size; i++)
			{
				string windowId = winCombination.windowIds[i];
				uint reelNumber = uint.Parse(windowId.Substring(1,1));
				string symbolName = windows[windowId].symbol.id;
				
				if (!_currentBonusSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
				{
					SymbolView bonusSymbol = addSpecialSymbolOnView(reelNumber, windowId, symbolName);					
					_currentBonusSymbolsByReelNumber[reelNumber.ToString()] = bonusSymbol;
				}
			}
		}
		
		/// <summary>
		/// Uses the same first-window-per-reel rule as bonus symbols; addCollectibleSymbolOnView
		/// records the reel, which makes later windows on it skip.
		/// </summary>
		private void addCollectiblesSymbolsOnView(WinningCombination winCombination, Dictionary<string, WindowValue> windows)
		{
			for (int i = 0; i < winCombination.windowIds.size; i++)
			{
				string windowId = winCombination.windowIds[i];
				uint reelNumber = uint.Parse(windowId.Substring(1,1));
				string symbolName = windows[windowId].symbol.id;
				
				if (!_currentCollectibleSymbolByReelNumber.ContainsKey(reelNumber.ToString()))
				{
					addCollectibleSymbolOnView(reelNumber, windowId, symbolName);
				}
			}
		}
		
		/// <summary>
		/// Uses the same first-window-per-reel rule; the type tag stored on the view decides the
		/// landing sound.
		/// </summary>
		private void addMultiplierSymbolsOnView(WinningCombination winCombination, Dictionary<string, WindowValue> windows, string type)
		{
			for (int i = 0; i < winCombination.windowIds.size; i++)
			{
				string windowId = winCombination.windowIds[i];
				uint reelNumber = uint.Parse(windowId.Substring(1,1));
				string symbolName = windows[windowId].symbol.id;
				
				if (!_currentMultiplierSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
				{
					SymbolView multiplierSymbol = addSpecialSymbolOnView(reelNumber, windowId, symbolName);
					multiplierSymbol.type = type;
					_currentMultiplierSymbolsByReelNumber[reelNumber.ToString()] = multiplierSymbol;
				}
			}
		}
		
		/// <summary>
		/// Takes a free pooled view, hides it until its reel lands, anchors it on the window with
		/// the anchor made visible, and records it for the window so clear frees it. The view is
		/// returned so callers can also index it by reel.
		/// </summary>
		private SymbolView addSpecialSymbolOnView(uint reelNumber, string windowId, string symbolName)
		{
			SymbolView symbol = findSymbolFromPool(symbolName) as SymbolView;
			symbol.hide();
			_anchors[windowId].setView(symbol, false);
			_anchors[windowId].element.visible = true;
			if (_currentSymbolsByWindows.ContainsKey(windowId))
			{
				_currentSymbolsByWindows[windowId] = symbol;
			}
			else
			{
				_currentSymbolsByWindows.Add(windowId, symbol);
			}
			
			return symbol;
		}
		
		/// <summary>
		/// xpValue arrives as a float and is rounded to the nearest int before the uint cast, so
		/// 60.0 becomes 60. XP views are tracked per reel only, not per window.
		/// </summary>
		private void addXPSymbolOnView(uint reelNumber, float xpValue, uint boosterValue, string windowId, string symbolName)
		{
			XPSymbolView symbol = findSymbolFromPool(symbolName) as XPSymbolView;
			symbol.xpValue = (uint)Mathf.RoundToInt(xpValue);
			symbol.boosterValue = boosterValue;
			symbol.hide();
			_anchors[windowId].setView(symbol, false);
			_anchors[windowId].element.visible = true;
			
			// Only one XP symbol is tracked per reel. A later window on the same reel replaces the
			// earlier entry, and the earlier view is returned to the pool.
			if (_currentXpSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				XPSymbolView previousSymbol = _currentXpSymbolsByReelNumber[reelNumber.ToString()];
				previousSymbol.isFree = true;
				previousSymbol.removeFromParentView(false);
				_currentXpSymbolsByReelNumber[reelNumber.ToString()] = symbol;
			}
			else
			{
				_currentXpSymbolsByReelNumber.Add(reelNumber.ToString(), symbol);
			}
		}
		
		/// <summary>
		/// Recorded both per window and per reel, unlike XP views, which are tracked per reel only.
		/// </summary>
		private void addCollectibleSymbolOnView(uint reelNumber, string windowId, string symbolName)
		{
			CollectibleSymbolView symbol = findSymbolFromPool(symbolName) as CollectibleSymbolView;
			symbol.hide();
			_anchors[windowId].setView(symbol, false);
			_anchors[windowId].element.visible = true;
			
			if (_currentSymbolsByWindows.ContainsKey(windowId))
			{
				_currentSymbolsByWindows[windowId] = symbol;
			}
			else
			{
				_currentSymbolsByWindows.Add(windowId, symbol as SymbolView);
			}
			
			if (_currentCollectibleSymbolByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				_currentCollectibleSymbolByReelNumber[reelNumber.ToString()] = symbol;
			}
			else
			{
				_currentCollectibleSymbolByReelNumber.Add(reelNumber.ToString(), symbol);
			}
		}

		/// <summary>
		/// Called with the reel that just stopped. The special-symbol maps are matched on the reel
		/// number as a decimal string and expanding wilds on it as uint. Each kind is checked
		/// independently, so one landing can reveal several.
		/// </summary>
		public void animateSymbolsOnReelLanding(int reelNumber)
		{
			if (_currentXpSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				XPSymbolView xpSymbol = _currentXpSymbolsByReelNumber[reelNumber.ToString()];
				xpSymbol.show();
				xpSymbol.animateSymbol();
			}
			
			if (_currentCollectibleSymbolByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				// collectible_scatter takes priority over collectible_anticipation when both are
				// current.
				PatternView pattern = _currentPatterns.ContainsKey("collectible_scatter") ? _currentPatterns["collectible_scatter"] :
					_currentPatterns.ContainsKey("collectible_anticipation") ? _currentPatterns["collectible_anticipation"] : null;
				
				if( pattern != null ) {
					// hide the box around the symbol
					pattern.setAllSymbolsVisible(false);
				}
				
				CollectibleSymbolView collectibleSymbol = _currentCollectibleSymbolByReelNumber[reelNumber.ToString()];
				collectibleSymbol.show();
				collectibleSymbol.state = SymbolState.LANDING;
			}
			
			if (_currentBonusSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				SymbolView bonusSymbol = _currentBonusSymbolsByReelNumber[reelNumber.ToString()];
				bonusSymbol.show();
				bonusSymbol.state = SymbolState.LANDING;
			}
			else
			{
				//deactive the previous reel if a bonus symbol is currently playing
				string previousKey = (reelNumber - 1).ToString();
				// Example: bonus views on reels 1 and 2, then reel 3 lands without one. Key "2"
				// exists, so every bonus view, not just reel 2's, goes idle and hidden.
				if(_currentBonusSymbolsByReelNumber.ContainsKey(previousKey))
				{
					foreach (SymbolView bonusSymbol in _currentBonusSymbolsByReelNumber.Values)
					{
						bonusSymbol.state = SymbolState.IDLE;
						bonusSymbol.hide();
					}
				}
			}

			if (_currentMultiplierSymbolsByReelNumber.ContainsKey(reelNumber.ToString()))
			{
				SymbolView multiplierSymbol = _currentMultiplierSymbolsByReelNumber[reelNumber.ToString()];
				// The frame is turned off before showing, and LANDING_NOLOOP is used; types not
				// listed play no sound.
				multiplierSymbol.setFrame(false, "0xffffff");
				multiplierSymbol.show();
				multiplierSymbol.state = SymbolState.LANDING_NOLOOP;
				switch(multiplierSymbol.type)
				{
				case "electric_wild_transform":
					multiplierSymbol.playSFX("electric_wild","reel",0);
					break;
				case "waterworks_wild_transform":
					multiplierSymbol.playSFX("waterworks_wild","reel",0);
					break;
				case "generic_wild_transform_1":
					multiplierSymbol.playSFX("generic_wild_transform_1","reel",0);
					break;
				case "generic_wild_transform_2":
					multiplierSymbol.playSFX("generic_wild_transform_1","reel",0);
					break;				
				}
			}
			
			// Hides the reel's own symbols beneath the wild, then sets the landing state from the
			// row tag: top expands down, bottom expands up, middle uses the mid variant. The
			// window's reel view and the stored wild view are used without null checks, so the
			// window must be in both the result and _currentSymbolsByWindows.
			if (_currentExpandingWildWindowByReelNumber.ContainsKey((uint)reelNumber))
			{
				Dictionary<string, WindowValue> windows = _machineModel.evaluator.lastResult.windows;
				string key = _currentExpandingWildWindowByReelNumber[(uint)reelNumber];
				SymbolView expandingWildView = _currentSymbolsByWindows.ContainsKey(key) ? _currentSymbolsByWindows[key] : null;
				WindowValue windowValue = windows.ContainsKey(key) ? windows[key] : null;
				
				windowValue.reelView.symbolHolder.setAllSymbolsVisible(false);
				
				switch(expandingWildView.type)
				{
				case "expanding_wild_top":
					expandingWildView.state = SymbolState.LANDING_EXPAND_DOWN;
					break;
				case "expanding_wild_middle":
					expandingWildView.state = SymbolState.LANDING_EXPAND_MID;
					break;
				case "expanding_wild_bottom":
					expandingWildView.state = SymbolState.LANDING_EXPAND_UP;
					break;
				}
			}
		}
		
		/// <summary>
		/// Looks up the single pooled view for the combination's pattern id; ids with no pooled
		/// pattern add nothing. The view is configured with the combination, hidden, and inserted
		/// just above the background. A second combination with the same pattern id reconfigures
		/// the same view.
		/// </summary>
		private void addPatternOnView(WinningCombination winCombination, Dictionary<string, WindowValue> windows)
		{
			PatternView pattern = _patternsPool.ContainsKey(winCombination.pattern.id) ? _patternsPool[winCombination.pattern.id] : null;

			if (pattern != null)
			{
				pattern.setWinningCombo(winCombination, windows);
				pattern.hide();
				_machineView.element.addChildAt(pattern.element, _backgroundDisplayIndex + 1);
				
				if(_currentPatterns.ContainsKey(winCombination.pattern.id))
				{
					_currentPatterns[winCombination.pattern.id] = pattern;
				}
				else
				{
					_currentPatterns.Add(winCombination.pattern.id, pattern);
				}
			}
		}
		
		/// <summary>
		/// Returns the first free view for the id and marks it used. If none is free, the check at
		/// the last index appends one more view, already marked used: XP and collectible ids go
		/// through addSpecialSymbolToPool, all others through addSymbolToPool. Example: with 8
		/// views all in use, j reaches 7, finds it busy, and a ninth is appended and returned. An
		/// id with no list, or an empty list, skips the loop and returns null.
		/// </summary>
		private SymbolBasicView findSymbolFromPool(string symbolName)
		{
			SymbolBasicView symbol = null;
			int poolLength = 0;
			if (_animatedSymbolsPool != null && _animatedSymbolsPool.ContainsKey(symbolName))
			{
				poolLength = _animatedSymbolsPool[symbolName].Count;
			}
			for (int j = 0; j < poolLength; j++)
			{	
				symbol = _animatedSymbolsPool[symbolName][j];
				//look through list to find free symbol
				if(symbol != null && symbol.isFree )
				{
					symbol.isFree = false;
					break;
				}
				
				//add new symbol if all other symbols are occupied
				if (j == poolLength - 1)
				{
					string symbolType = symbolName.Substring(0, 1);
					if (symbolType == SYMBOL_XP || symbolType == SYMBOL_COLLECTIBLE)
					{
						symbol = addSpecialSymbolToPool(symbolName);
					}
					else
					{
						symbol = addSymbolToPool(symbolName);
					}
				}
			}	
			
			return symbol;
		}
		
		/// <summary>
		/// Windows already holding a symbol, such as an expanding wild or a special symbol, are
		/// left alone. An expanding symbol with an applied overlay borrows the view of the wild
		/// recorded for its reel, and other expanding symbols get nothing. Every other window gets
		/// a pooled view, shown and anchored, with the anchor itself kept invisible.
		/// </summary>
		private void addWinningSymbolsOnView(WinningCombination winCombination, Dictionary<string, WindowValue> windowsByWindowId)
		{
			for (int i = 0; i < winCombination.windowIds.size; i++)
			{
				string windowId = winCombination.windowIds[i];
				
				WindowValue windowValue = windowsByWindowId[windowId];
				string symbolName = windowValue.symbol.id;
				
				if (!_currentSymbolsByWindows.ContainsKey(windowId))
				{
					if (windowValue.symbol.expandingDownRangeSpecified &&
					    windowValue.symbol.expandingUpRangeSpecified)
					{
						// if it is an expanding symbol and an overlay is applied
						if (windowValue.overlayApplied)
						{
							// Lookup the overlay for this window
							uint reelNumber = uint.Parse(windowId.Substring(1, 1));
							string overlayKey = _currentExpandingWildWindowByReelNumber.ContainsKey(reelNumber) ? _currentExpandingWildWindowByReelNumber[reelNumber] : string.Empty;
							
							if( _currentSymbolsByWindows.ContainsKey(overlayKey)) {
								// Grab the overlay symbol value and apply it to the window
								_currentSymbolsByWindows[windowId] = _currentSymbolsByWindows[overlayKey];
							} 
						}
					}
					else
					{
						SymbolView symbol = findSymbolFromPool(symbolName) as SymbolView;
						symbol.show();
						
						if (_currentSymbolsByWindows.ContainsKey(windowId))
						{
							_currentSymbolsByWindows[windowId] = symbol;
						}
						else
						{
							_currentSymbolsByWindows.Add(windowId, symbol);
						}
						_anchors[windowId].setView(symbol, false);
						_anchors[windowId].element.visible = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Creates a framed view already marked used, appends it to the id's list or starts a new
		/// list, and parks it under the pool holder.
		/// </summary>
		private SymbolView addSymbolToPool(string symbolName)
		{
			SymbolView patternSymbol = DisplayElementUtils.createView<SymbolView>("emptyView");
			
			patternSymbol.setupSymbolView(_symbolLibrary, _gameLibrary, symbolName, true, true);
			patternSymbol.isFree = false;
			if (_animatedSymbolsPool.ContainsKey(symbolName))
			{
				_animatedSymbolsPool[symbolName].Add(patternSymbol);
			}
			else
			{
				List<SymbolBasicView> symbolListForName = new List<SymbolBasicView>();
				symbolListForName.Add(patternSymbol);
				
				_animatedSymbolsPool.Add(symbolName, symbolListForName);
			}

			patternSymbol.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);

			return patternSymbol;
		}
		
		/// <summary>
		/// Indexes _animatedSymbolsPool directly, so the id must already have a list;
		/// findSymbolFromPool only calls this after finding a non-empty one.
		/// </summary>
		private SymbolBasicView addSpecialSymbolToPool(string symbolName)
		{
			SymbolBasicView newSymbol;
			if (symbolName.Substring(0, 1) == SYMBOL_XP)
			{
				XPSymbolView xpSymbol = DisplayElementUtils.createView<XPSymbolView>("emptyView");
				xpSymbol.setupSymbolView(_symbolLibrary, symbolName, true);
				xpSymbol.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
				newSymbol = xpSymbol;
			}
			else
			{
				CollectibleSymbolView collectibleSymbol = DisplayElementUtils.createView<CollectibleSymbolView>("emptyView");
				collectibleSymbol.setupSymbolView(_symbolLibrary, _gameLibrary, symbolName, true, false);
				collectibleSymbol.gameObject.transform.SetParent(_patternsManagerSymbolPoolGO.transform, false);
				newSymbol = collectibleSymbol;
			}
			newSymbol.isFree = false;
			_animatedSymbolsPool[symbolName].Add(newSymbol);
			return newSymbol;
		}
		
		public MainViewManager mainViewManager
		{
			get {return _mainViewManager;}
			set {_mainViewManager = value;}
		}
		
		/// <summary>
		/// Searches the normal-mode combos for the first id containing
		/// JackpotManager.JACKPOT_COMBO_NAME, then returns the first pooled view of that combo's
		/// first symbol without marking it used. It returns null when the combo list is empty or
		/// that symbol has no pool entry.
		/// </summary>
		public SymbolBasicView GetJackpotSymbol()
		{
			SymbolBasicView symbol = null;
			
			List<calvetra.cascade.proto.SymbolCombinationDescription> slotCombos = _machineModel.descriptionNormal.symbolCombos;
			calvetra.cascade.proto.SymbolCombinationDescription slotComboJackpot = null;
			for(int i = 0, icount = slotCombos.Count; i < icount; ++i)
			{
				slotComboJackpot = slotCombos[i];
				if (slotComboJackpot != null && slotComboJackpot.id.Contains(JackpotManager.JACKPOT_COMBO_NAME))
				{
					break;
				}
			}
			
			if (slotComboJackpot != null)
			{
				List<string> symbolNamesList = slotComboJackpot.symbols;
				
				if (_animatedSymbolsPool.ContainsKey(symbolNamesList[0]))
				{
					List<SymbolBasicView> jackpotSymbolsList = _animatedSymbolsPool[symbolNamesList[0]];
					symbol = jackpotSymbolsList[0];
				}
			}
			
			return symbol;
		}
		
		/// <summary>
		/// Uses the same search as GetJackpotSymbol but returns the symbol id itself, so it gives a
		/// result even for ids that were never pooled.
		/// </summary>
		public string GetJackpotSymbolId()
		{
			string result = null;
			
			List<calvetra.cascade.proto.SymbolCombinationDescription> slotCombos = _machineModel.descriptionNormal.symbolCombos;
			calvetra.cascade.proto.SymbolCombinationDescription slotComboJackpot = null;
			for(int i = 0, icount = slotCombos.Count; i < icount; ++i)
			{
				slotComboJackpot = slotCombos[i];
				if (slotComboJackpot != null && slotComboJackpot.id.Contains(JackpotManager.JACKPOT_COMBO_NAME))
				{
					break;
				}
			}
			
			if (slotComboJackpot != null)
			{
				List<string> symbolNamesList = slotComboJackpot.symbols;
				result = symbolNamesList[0];
			}
			
			return result;
		}
	}
}
