/*
 * Draws a win line as a chain of image segments and joint markers between anchor views, then fades
 * that drawing in and out while marking winning symbols on the reels. setup stores the anchors,
 * configs and pattern, and onInitialize builds the drawing once from them. setWinningCombo must
 * come before fadeOutBoxes, showWinSymbols or setAllSymbolsVisible, which all read the stored win
 * and window map. fadeIn saves its arguments in fields so that onFadeInComplete can hand them to
 * showWinSymbols when the tween ends. fadeIn, fadeOutBoxes, clearPattern and Dispose all share
 * _currentTweeners and kill whatever it holds before starting anything new.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Slingshot.Display;
using Lanmefen.Logging;
using DG.Tweening;

namespace Slingshot.Game
{
    /// <summary>
    /// Plain holder for two strings, filled in by its constructor and not read anywhere in this
    /// view.
    /// </summary>
    public class PatternProps
    {
        public string prop;
        public string boool;

        public PatternProps(string _prop, string _boool)
        {
            prop = _prop;
            boool = _boool;
        }
    }

    public class PatternView : ContainerView
    {
        /// <summary>
        /// Anchor views keyed by window id; their element positions are the points the line passes
        /// through, and their visibility is switched per winning window.
        /// </summary>
        private Dictionary<string, AnchorView> _anchors;
        public static float FADE_TIME = 0.2f;
        private string _gameLibrary;
        private List<calvetra.cascade.proto.PatternConfig> _patternConfigs;
        private calvetra.cascade.proto.PatternDescription _patternDescription;
        private WinningCombination _currentWin;
        private Dictionary<string, WindowValue> _windowsByWindowId;
        /// <summary>
        /// Only pattern ids containing this text get a drawing; it is also the source of the "Line"
        /// part of the asset symbol names.
        /// </summary>
        private string LINE = "line";
        /// <summary>
        /// Half of the frame width passed to setup, used as the length of the lead-off and
        /// trail-off segments.
        /// </summary>
        private float _offset;
        private string LINES_PRE = "_Lines_";
        private string JOINTS_PRE = "_Joints_";
        private string JOINT_SUF = "_Joint";
        private string DEFAULT = "default";

        /// <summary>
        /// Hex color string for each line pattern id, used for the segments, the joints and the
        /// symbol frames. Ids not in this map fall back to "0xffffff". The strings for line31 to
        /// line50 repeat those of line1 to line20.
        /// </summary>
        private Dictionary<string, string> PAYLINES_COLORS = new Dictionary<string, string>()
        {
            {"line1",  "0xd71918" },
            {"line2",  "0x00cb15" },
            {"line3",  "0x0a66ca" },
            {"line4",  "0xfe980e" },
            {"line5",  "0x990bca" },
            {"line6",  "0x0de3ff" },
            {"line7",  "0xadff4d" },
            {"line8",  "0xfdfe1f" },
            {"line9",  "0xff00f6" },
            {"line10", "0x23ac70" },
            {"line11", "0xa26eeb" },
            {"line12", "0xeb73b9" },
            {"line13", "0x85ff6d" },
            {"line14", "0xffc44c" },
            {"line15", "0xca5f00" },
            {"line16", "0x0063ad" },
            {"line17", "0xb3007a" },
            {"line18", "0xff7a5c" },
            {"line19", "0xff8ab5" },
            {"line20", "0x0041d3" },
            {"line21", "0xd02a65" },
            {"line22", "0xbed500" },
            {"line23", "0x5cffea" },
            {"line24", "0x0078a9" },
            {"line25", "0xffe178" },
            {"line26", "0xa70c70" },
            {"line27", "0xd71918" },
            {"line28", "0xececec" },
            {"line29", "0xa80e11" },
            {"line30", "0x3b6300" },
            {"line31", "0xd71918" },
            {"line32", "0x00cb15" },
            {"line33", "0x0a66ca" },
            {"line34", "0xfe980e" },
            {"line35", "0x990bca" },
            {"line36", "0x0de3ff" },
            {"line37", "0xadff4d" },
            {"line38", "0xfdfe1f" },
            {"line39", "0xff00f6" },
            {"line40", "0x23ac70" },
            {"line41", "0xa26eeb" },
            {"line42", "0xeb73b9" },
            {"line43", "0x85ff6d" },
            {"line44", "0xffc44c" },
            {"line45", "0xca5f00" },
            {"line46", "0x0063ad" },
            {"line47", "0xb3007a" },
            {"line48", "0xff7a5c" },
            {"line49", "0xff8ab5" },
            {"line50", "0x0041d3" },
            };

        /// <summary>
        /// Tweens currently running on this view's graphics. Each batch is killed and cleared
        /// before a new batch starts, so at most one fade is active.
        /// </summary>
        private List<DG.Tweening.Tweener> _currentTweeners = new List<DG.Tweening.Tweener>();

        public PatternView()
        {
        }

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

        /// <summary>
        /// Stores everything drawLines needs, so it must run before the view is initialized. For
        /// example, a frameWidth of 200 gives an _offset of 100.
        /// </summary>
        public void setup(Dictionary<string, AnchorView> anchors,
            List<calvetra.cascade.proto.PatternConfig> patternConfigs,
            string gameLibrary,
            calvetra.cascade.proto.PatternDescription patternDescription,
            float frameWidth)
        {
            _anchors = anchors;
            _patternConfigs = patternConfigs;
            _gameLibrary = gameLibrary;
            _patternDescription = patternDescription;
            _offset = frameWidth / 2;
            base.setup(_gameLibrary, false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            drawLines();
        }

        /// <summary>
        /// Only stores references; the later win-display methods dereference both without null
        /// checks.
        /// </summary>
        public void setWinningCombo(WinningCombination currentWin, Dictionary<string, WindowValue> windowsByWindowId)
        {
            _currentWin = currentWin;
            _windowsByWindowId = windowsByWindowId;
        }

        /// <summary>
        /// For an id such as "line3", the symbol names become "_Lines_Line" for segments and
        /// "_Joints_Line_Joint" for joints. Any id without "line" leaves the view with no children.
        /// </summary>
        private void drawLines()
        {
            string patternId = _patternDescription.id;
            if (patternId.IndexOf(LINE) != -1)
            {
                // Scans the whole list without breaking, so if several configs have the id
                // "default", the last one wins.
                int l = _patternConfigs.Count;
                calvetra.cascade.proto.PatternConfig genericLine = null;
                for (int i = 0; i < l; i++)
                {
                    if (_patternConfigs[i].id == DEFAULT)
                    {
                        genericLine = _patternConfigs[i];
                    }
                }
                calvetra.cascade.proto.PatternConfig config = generatePatternConfig(genericLine, patternId);
                string patternIdUpper = upperCaseFirst(LINE);

                IDisplayElement anchor;

                List<string> windowIds = _patternDescription.windowIds;
                int ll = windowIds.Count;

                // Both points start at zero and are only overwritten when an anchor exists. A
                // window without an anchor therefore leaves the previous point in place, or the
                // origin if there was none.
                Vector2 point1 = Vector2.zero;
                Vector2 point2 = Vector2.zero;

                string color = PAYLINES_COLORS.ContainsKey(patternId) ? PAYLINES_COLORS[patternId] : "0xffffff";

                /** draw lead off line **/
                if (config.leadOffsetX != 0 || config.leadOffsetY != 0)
                {
                    // The lead-off segment runs from _offset to the left of the first anchor up to
                    // that anchor. The config offsets only decide whether it is drawn; its length
                    // comes from _offset.
                    if (_anchors.ContainsKey(windowIds[0]))
                    {
                        anchor = _anchors[windowIds[0]].element;
                        point1 = anchor.position;
                        point1.x += -_offset;
                        point1.y += 0;
                    }
                    
                    if (_anchors.ContainsKey(windowIds[0]))
                    {
                        anchor = _anchors[windowIds[0]].element;
                        point2 = anchor.position;

                        LineSegmentView lineSegment = DisplayElementUtils.createView<LineSegmentView>(string.Empty, null, typeof(ImageElement));
                        lineSegment.setup(_gameLibrary, LINES_PRE + patternIdUpper, point1, point2, color);
                        addChildView(lineSegment, -1, true);
                    }
                }

                /** draw normal line **/
                for (int i = 0; i < ll - 1; i++)
                {
                    // Each pass joins window i to window i + 1. A segment is created only when the
                    // second window has an anchor; if the first has none, the segment starts from
                    // the last point kept.
                    if (_anchors.ContainsKey(windowIds[i]))
                    {
                        anchor = _anchors[windowIds[i]].element;
                        point1 = anchor.position;
                    }
                    if (_anchors.ContainsKey(windowIds[i + 1]))
                    {
                        anchor = _anchors[windowIds[i + 1]].element;
                        point2 = anchor.position;

                        LineSegmentView lineSegment = DisplayElementUtils.createView<LineSegmentView>(string.Empty, null, typeof(ImageElement));
                        lineSegment.setup(_gameLibrary, LINES_PRE + patternIdUpper, point1, point2, color);
                        addChildView(lineSegment, -1, true);
                    }
                }

                /** draw trail off line **/
                if (config.trailOffsetX != 0 || config.trailOffsetY != 0)
                {
                    // The trail-off segment mirrors the lead-off one, running from the last anchor
                    // to _offset to its right.
                    if (_anchors.ContainsKey(windowIds[ll - 1]))
                    {
                        anchor = _anchors[windowIds[ll - 1]].element;
                        point1 = anchor.position;
                    }
                    if (_anchors.ContainsKey(windowIds[ll - 1]))
                    {
                        anchor = _anchors[windowIds[ll - 1]].element;
                        point2 = anchor.position;
                        point2.x += _offset;
                        point2.y += 0;

                        LineSegmentView lineSegment = DisplayElementUtils.createView<LineSegmentView>(string.Empty, null, typeof(ImageElement));
                        lineSegment.setup(_gameLibrary, LINES_PRE + patternIdUpper, point1, point2, color);
                        addChildView(lineSegment, -1, true);
                    }
                }

                /** draw joints **/
                for (int i = 0; i < ll; i++)
                {
                    // One joint marker goes on every window that has an anchor, including the
                    // first and last, all in the line's color.
                    if (_anchors.ContainsKey(windowIds[i]))
                    {
                        anchor = _anchors[windowIds[i]].element;
                        point1 = anchor.position;

                        LineJointView joint = DisplayElementUtils.createView<LineJointView>("emptyView");
                        joint.setup(_gameLibrary, JOINTS_PRE + patternIdUpper + JOINT_SUF, point1, color);
                        addChildView(joint, -1, true);
                    }
                }
            }
        }

        public WinningCombination currentWin
        {
            get
            {
                return _currentWin;
            }
        }

        public Dictionary<string, WindowValue> windowsByWindowId
        {
            get
            {
                return _windowsByWindowId;
            }
        }

        public void fadeOutBoxes(Dictionary<string, SymbolView> _symbolsByWindows)
        {
            WindowValue window;
            // Restores each winning window's reel symbol, resets its state and hides its anchor.
            // Expanding symbols are skipped, so their reel symbol, state and anchor stay as they
            // are.
            foreach (string windowId in _currentWin.windowIds)
            {
                SymbolView symbol = _symbolsByWindows[windowId];
                if (symbol.isExpanding)
                {
                    continue;
                }
                window = _windowsByWindowId[windowId];
                // The reel index is the integer after the first three characters of the window id;
                // anything non-numeric there makes Parse throw.
                int index = Int32.Parse(windowId.Substring(3));
                window.reelView.symbolHolder.setSymbolsVisible(index, true);
                symbol.state = SymbolState.IDLE;
                var anchor = _anchors.ContainsKey(windowId) ? _anchors[windowId] : null;
                if (anchor != null)
                {
                    anchor.element.visible = false;
                }
            }

            // Alpha is reset to 1 and the view shown before fading, so a fade-out that starts
            // during a fade-in begins from full opacity.
            element.alpha = 1f;
            for (int i = 0; i < _currentTweeners.Count; i++)
            {
                _currentTweeners[i].Kill();
                _currentTweeners[i] = null;
            }
            _currentTweeners.Clear();
            show();
            
            //Begin new tweener!!!
            UnityEngine.UI.Graphic[] graphicArray = element.displayObject.GetComponentsInChildren<UnityEngine.UI.Graphic>(true);
            
            for (int i = 0; i < graphicArray.Length; i++)
            {
                // Every Graphic under the element, inactive ones included, fades to 0. All tweens
                // share FADE_TIME, so the first one to complete calls onFadeOutComplete, which
                // kills the rest.
                _currentTweeners.Add(graphicArray[i].DOFade(0,FADE_TIME).OnComplete(onFadeOutComplete).Play());
            }

        }

        private void onFadeOutComplete()
        {
            // DOTween's Kill does not fire OnComplete by default, so killing the remaining tweens
            // here keeps hide from running once per graphic.
            for (int i = 0; i < _currentTweeners.Count; i++)
            {
                _currentTweeners[i].Kill();
                _currentTweeners[i] = null;
            }
            _currentTweeners.Clear();
            hide();
        }

        /// <summary>
        /// Runs when the first fade-in tween completes, or at once when the view has no children.
        /// It replays showWinSymbols with the arguments saved by fadeIn.
        /// </summary>
        private void onFadeInComplete()
        {
            for (int i = 0; i < _currentTweeners.Count; i++)
            {
                _currentTweeners[i].Kill();
                _currentTweeners[i] = null;
            }
            _currentTweeners.Clear();
            showWinSymbols(_currentSymbolsByWindows, _symbolState, _showWinSymbolFrame, _mainViewManager);
        }

        private Dictionary<string, SymbolView> _currentSymbolsByWindows;
        private SymbolState _symbolState;
        private bool _showWinSymbolFrame;
        private MainViewManager _mainViewManager;

        /// <summary>
        /// The arguments are stored because they are only used after the fade-in completes. Unlike
        /// fadeOutBoxes, only the direct children's own Graphic components are faded here.
        /// </summary>
        public void fadeIn(Dictionary<string, SymbolView> currentSymbolsByWindows, SymbolState symbolState, bool showWinSymbolFrame, MainViewManager mainViewManager)
        {
            _currentSymbolsByWindows = currentSymbolsByWindows;
            _symbolState = symbolState;
            _showWinSymbolFrame = showWinSymbolFrame;
            _mainViewManager = mainViewManager;


            element.alpha = 0f;
            show();

            for (int i = 0; i < _currentTweeners.Count; i++)
            {
                _currentTweeners[i].Kill();
                _currentTweeners[i] = null;
            }
            _currentTweeners.Clear();

            UnityEngine.UI.Graphic graph;
            for (int i = 0; i < element.numChildren; i++)
            {
                graph = (element.getChildElementAt(i) as DisplayElement).displayObject.GetComponent<UnityEngine.UI.Graphic>();
                if (graph != null)
                {
                    _currentTweeners.Add(graph.DOFade(1, FADE_TIME).SetEase(Ease.OutSine).OnComplete(onFadeInComplete).Play());
                }
            }
            // A pattern id without "line" draws nothing, so with no tween to complete, the win
            // symbols are shown straight away.
            if(element.numChildren == 0)
            {
                onFadeInComplete();
            }
        }

        public void clearPattern()
        {
            for (int i = 0; i < _currentTweeners.Count; i++)
            {
                _currentTweeners[i].Kill();
                _currentTweeners[i] = null;
            }
            _currentTweeners.Clear();
        }

        /// <summary>
        /// Kills the running tweens before base disposal so no fade callback fires on a disposed
        /// view.
        /// </summary>
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            clearPattern();
            base.Dispose(calledFromOnDestroy);
        }

        public void showWinSymbols(Dictionary<string, SymbolView> currentSymbolsByWindows, SymbolState symbolState, bool showWinSymbolFrame, MainViewManager mainViewManager)
        {
            int i;
            string windowId;
            SymbolView symbol = null;
            int j = 0;
            int middle = 0;
            int k = 0;

            i = 0;
            // Besides marking each symbol, this pass tracks j as the index of the window on the
            // highest reel and k as the one on the lowest. Both start at index 0.
            for(;i <_currentWin.windowIds.size; i++)
            {
                windowId = _currentWin.windowIds[i];

                //Find middle
                if (getReelNumber(windowId) > getReelNumber(_currentWin.windowIds[j]))
                {
                    j = i;
                }
                if (getReelNumber(windowId) < getReelNumber(_currentWin.windowIds[k]))
                {
                    k = i;
                }

                // symbol is assigned before the expanding check, so after the loop it holds the
                // last window's symbol even if that symbol was skipped.
                symbol = currentSymbolsByWindows[windowId];
                if (symbol != null)
                {
                    if (symbol.isExpanding) //if the symbol is expanding, don't do anything with it
                    {
                        continue;
                    }
                    // The symbol frame uses the same line color as the drawn segments, with the
                    // same "0xffffff" fallback.
                    symbol.state = symbolState == null ? SymbolState.WIN : symbolState;
                    string colorZ = PAYLINES_COLORS.ContainsKey(_patternDescription.id) ? PAYLINES_COLORS[_patternDescription.id] : "0xffffff";
                    symbol.setFrame(showWinSymbolFrame, colorZ);
                    

                    if (_anchors.ContainsKey(windowId))
                    {
                        _anchors[windowId].element.visible = true;
                    }
                }
            }

            i = 0;
            // Picks the first window that is on neither the lowest nor the highest reel. For
            // windows on reels 1, 2 and 3 in that order, middle becomes 1. If no such window
            // exists, middle stays 0.
            for (; i < _currentWin.windowIds.size; i++)
            {
                if (getReelNumber(_currentWin.windowIds[i]) != getReelNumber(_currentWin.windowIds[k]) && getReelNumber(_currentWin.windowIds[i]) != getReelNumber(_currentWin.windowIds[j]))
                {
                    middle = i;
                    break;
                }
            }
            // The type test is made only on the last symbol from the first loop, but the animation
            // plays on the symbol at the middle window.
            if (symbol is CollectibleSymbolView)
            {
                (currentSymbolsByWindows[_currentWin.windowIds[middle]] as CollectibleSymbolView).playLastSymbolWinAnimation(mainViewManager);
            }

            // Hides the reel's own symbols under the winning windows. Per setAllSymbolsVisible,
            // this only happens while the reel's spinPhase is 0.
            setAllSymbolsVisible(false);
        }

        /*
        *   Should be visible:
        *       1.) winning symbols (true/false)
        *       2.) all symbols while in spin phase (only when visibility is false)
        */
        public void setAllSymbolsVisible(bool visibility)
        {
            for (int i = 0; i < _currentWin.windowIds.size; i++)
            {
                string windowId = _currentWin.windowIds[i];
                WindowValue window = _windowsByWindowId[windowId];
                int value = Int32.Parse(windowId.Substring(3));
                // Showing always applies, but hiding is only done when the reel's spinPhase is 0.
                if (visibility || window.reelView.spinPhase == 0)
                {
                    window.reelView.symbolHolder.setSymbolsVisible(value, visibility);
                }
            }
        }

        /// <summary>
        /// Returns the UTF-16 code of the character at index 1, not its digit value: '3' gives 51.
        /// Comparisons between ids still order correctly when that character is a single digit.
        /// </summary>
        public uint getReelNumber(string windowId)
        {
            uint result = windowId.ToCharArray()[1];
            return result;
        }

        /// <summary>
        /// Finds the first config whose id matches and falls back to the default one if none does.
        /// It then copies each unspecified lead and trail offset from the default.
        /// </summary>
        protected calvetra.cascade.proto.PatternConfig generatePatternConfig(calvetra.cascade.proto.PatternConfig defaultReelConfig, string id)
        {
            calvetra.cascade.proto.PatternConfig config = null;
            int l = _patternConfigs.Count;

            //find the configuration that matches the given id
            for (int i = 0; i < l; i++)
            {
                if (_patternConfigs[i].id == id)
                {
                    config = _patternConfigs[i];
                    break;
                }
            }

            if (config == null) // could happen if we have received the spin response and are about to receive the pattern configurations.
            {
                // if no config found, default to the "default" property
                config = defaultReelConfig;
            }
            if (config == null)
            {
                Lanmefen.Logging.Logger.LogError(Lanmefen.Logging.LogGroups.Gameplay, "Pattern config is null and no default pattern config was found");
            }

            // fill in blank values with defaults
            if (!config.leadOffsetXSpecified) { config.leadOffsetX = defaultReelConfig.leadOffsetX; }
            if (!config.leadOffsetYSpecified) { config.leadOffsetY = defaultReelConfig.leadOffsetY; }

            if (!config.trailOffsetXSpecified) { config.trailOffsetX = defaultReelConfig.trailOffsetX; }
            if (!config.trailOffsetYSpecified) { config.trailOffsetY = defaultReelConfig.trailOffsetY; }


            return config;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest, so "line" becomes "Line".
        /// </summary>
        private string upperCaseFirst(string str)
        {
            string first = str.Substring(0, 1);
            string others = str.Substring(1, str.Length - 1);
            return first.ToUpper() + others.ToLower();
        }

    }
}
