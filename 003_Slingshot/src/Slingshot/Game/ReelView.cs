/*
 * Animates one slot reel through a spin that startSpin begins and that ends by dispatching
 * spinDoneSignal with the reel's index. Each step of the spin is a display-state tween whose
 * completion calls spin() again; between tweens, internalOnTweenComplete moves _currentIndex by
 * one symbol and redraws the visible window through symbolHolder. Timing comes from a TickingTimer
 * driven by Update and from a TimerPlus alarm: the spin-up alarm leads into a timed spinning
 * phase, and its end or a stopSpin call sets _stopTriggered. The reel then jumps near its target,
 * counts down to it, raises REEL_DONE and resets itself on one more spin() call.
 */
using Slingshot.Display;
using strange.extensions.signal.impl;
using System;
using System.Collections.Generic;
using Slingshot.Core;
using calvetra.cascade.proto;
using UnityEngine;
using Slingshot.Assets;
using Lanmefen.Util;

namespace Slingshot.Game
{
    /// <summary>
    /// Pairs the name of a reel config value (value) with the name of its companion flag (has); the
    /// constructor takes the value name first.
    /// </summary>
    public class ReelConfigPropertyKeys
    {
        public string has;
        public string value;

        public ReelConfigPropertyKeys(string value, string check)
        {
            this.value = value;
            has = check;
        }
        /// <summary>
        /// One entry for each tunable reel setting, covering normal and auto-spin variants; the
        /// list is static, so there is one for the whole program.
        /// </summary>
        public static List<ReelConfigPropertyKeys> ALL = new List<ReelConfigPropertyKeys>
        {
            new ReelConfigPropertyKeys("delaySpin", "delaySpinSpecified"),
            new ReelConfigPropertyKeys("prewindSpeed", "prewindSpeedSpecified"),
            new ReelConfigPropertyKeys("initSpeed", "initSpeedSpecified"),
            new ReelConfigPropertyKeys("maxSpeed", "maxSpeedSpecified"),
            new ReelConfigPropertyKeys("exitSpeed", "exitSpeedSpecified"),
            new ReelConfigPropertyKeys("bounceSpeed", "bounceSpeedSpecified"),
            new ReelConfigPropertyKeys("numLeadingSymbols", "numLeadingSymbolsSpecified"),
			new ReelConfigPropertyKeys("spinDirection", "spinDirectionSpecified"),
			new ReelConfigPropertyKeys("spinTime", "spinTimeSpecified"),
			new ReelConfigPropertyKeys("spinUpTime", "spinUpTimeSpecified"),
			new ReelConfigPropertyKeys("spinDownTime", "spinDownTimeSpecified"),
			new ReelConfigPropertyKeys("startSpindownFrom", "startSpindownFromSpecified"),
			new ReelConfigPropertyKeys("symbolHeight", "symbolHeightSpecified"),
			new ReelConfigPropertyKeys("symbolWidth", "symbolWidthSpecified"),
			new ReelConfigPropertyKeys("startSlamStopFrom", "startSlamStopFromSpecified"),

			new ReelConfigPropertyKeys("autoPrewindSpeed", "autoPrewindSpeedSpecified"),
			new ReelConfigPropertyKeys("autoInitSpeed", "autoInitSpeedSpecified"),
			new ReelConfigPropertyKeys("autoMaxSpeed", "autoMaxSpeedSpecified"),
			new ReelConfigPropertyKeys("autoExitSpeed", "autoExitSpeedSpecified"),
			new ReelConfigPropertyKeys("autoBounceSpeed", "autoBounceSpeedSpecified"),
			new ReelConfigPropertyKeys("autoSpinDownFrom", "autoSpinDownFromSpecified"),
			new ReelConfigPropertyKeys("autoSpinTime", "autoSpinTimeSpecified"),
			new ReelConfigPropertyKeys("autoSpinUpTime", "autoSpinUpTimeSpecified"),
			new ReelConfigPropertyKeys("autoSpinDownTime", "autoSpinDownTimeSpecified"),
			new ReelConfigPropertyKeys("anticipationSpinDownStart", "anticipationSpinDownStartSpecified"),
			new ReelConfigPropertyKeys("anticipationTimeAdded", "anticipationTimeAddedSpecified"),
			new ReelConfigPropertyKeys("showPrewind", "showPrewindSpecified"),
			new ReelConfigPropertyKeys("showBounce", "showBounceSpecified"),
		};
	}

    public class ReelView : View
    {
        public static string CLICKED = "ReelView_CLICKED";
        /// <summary>
        /// The direction is subtracted from _currentIndex on each spin step, so down walks the
        /// strip towards lower indices and up towards higher ones.
        /// </summary>
        public const int REEL_SPIN_DIRECTION_DOWN = 1;
        public const int REEL_SPIN_DIRECTION_UP = -1;
        /// <summary>
        /// Values of _spinPhase; a spin goes STOPPED, SPIN_UP, SPINNING, SPIN_DOWN and back to
        /// STOPPED.
        /// </summary>
        public const int STOPPED = 0;
        public const int SPIN_UP = 1;
        public const int SPINNING = 2;
        public const int SPIN_DOWN = 3;

        private const string TWEEN_INTRO = "intro";
        private const string TWEEN_EXIT = "exit";
        private const string TWEEN_SPIN = "spin";
        [Asset(manual = "true")]
        public override DisplayElement element { get { return _element; } set { _element = value; } }

        [Asset(parent = "element", name = "symbolHolder")]
        public SymbolHolderView symbolHolder { get; set; }

        /// <summary>
        /// Speed passed to each spin tween; set to the init speed on reset and raised to maxSpeed
        /// by stopSpin.
        /// </summary>
        public float currentSpeed;

        /// <summary>
        /// Normal-play config, which the reelConfig property returns when not in free-spin mode;
        /// setupReel and createAllSymbols read it directly.
        /// </summary>
        private ReelConfig _reelConfig;
        private ReelConfig _reelConfigFreeSpins;
        /// <summary>
        /// Its tallSymbols value is what putSymbolsOnReel passes on every redraw.
        /// </summary>
        private ReelConfig _defaultReelConfig;
        private ReelDescription _description;
        private ReelDescription _descriptionFreeSpins;
        private IMachineModeRules _rules;
        /// <summary>
        /// Number of visible windows, counted from the description's window ids.
        /// </summary>
        private int _reelHeight;
        /// <summary>
        /// Strip index the reel currently shows, moved one step per spin tween and kept inside the
        /// active strip's range.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// Strip index to land on; -1 between spins.
        /// </summary>
        private int _target = -1;
        private int _spinDirection = REEL_SPIN_DIRECTION_DOWN;
        /// <summary>
        /// True until the first spin() call of a spin has played the prewind intro.
        /// </summary>
        private bool _firstFrame = true;
        /// <summary>
        /// Every symbol view this reel creates, grouped by symbol id; free-spin views reuse these
        /// where they can, so disposing the pool disposes every view.
        /// </summary>
        private Dictionary<string, List<SymbolBasicView>> _symbolsPool;
        private Dictionary<string, int> _symbolsPoolSizeFreeSpins;
        /// <summary>
        /// Views in base-strip order, one per strip position; _symbolsFreeSpin does the same for
        /// the free-spin strip.
        /// </summary>
        private List<SymbolBasicView> _symbols;
        private List<SymbolBasicView> _symbolsFreeSpin;
        /// <summary>
        /// Strip index for each symbolHolder slot, refilled in place by putSymbolsOnReel.
        /// </summary>
        private List<int> _symbolsIndexVector;
        private float _initX;
        private float _initY;
        private int _spinPhase;

        /// <summary>
        /// Set by triggerStop or stopSpin; the next spin() call acts on it, not the code that sets
        /// it.
        /// </summary>
        private bool _stopTriggered;
        private bool _slamStop;
        /// <summary>
        /// Latches that make spinUp and spinDown run once per spin; only resetForNextSpin clears
        /// them.
        /// </summary>
        private bool _triggerSpinUpOnce;
        private bool _triggerSpinDownOnce;
        /// <summary>
        /// Created in setupReel, so listeners can be added only after setupReel runs.
        /// </summary>
        private Signal<int> _spinDoneSignal;

        private string _symbolLibrary;
        private bool _anticipationOn;
        private float _spinTimeAdded;
        private float _spinTime;
        private int _reelIndex;
        private bool _isAutoSpinOn;
        /// <summary>
        /// Drives the delayed start, the spinning phase and the anticipation extension; it advances
        /// only when Update calls onTick.
        /// </summary>
        private TickingTimer _tickingTimer;
        private float _prewindSpeed;
        private float _bounceSpeed;
        private DisplayElement _symbolsContainer;
        /// <summary>
        /// Width of the widest base-strip symbol, measured while the views are created.
        /// </summary>
        private float _maxSymbolWidth;
        private bool _isInFreeSpinMode;

        /// <summary>
        /// Must follow setup(), which creates the symbol lists filled here; isAutoSpinOn must be
        /// set before this call to change the initial speed.
        /// </summary>
        public void setupReel(ReelDescription description, ReelDescription descriptionFreeSpin, ReelConfig config, ReelConfig configFreeSpin, ReelConfig defaultReelConfig, IMachineModeRules rules, string libraryName, string gameLibrary, int reelIndex, DisplayElement symbolsContainer)
        {
            _symbolsContainer = symbolsContainer;

            _spinDoneSignal = new Signal<int>();
            _description = description;
            _descriptionFreeSpins = descriptionFreeSpin;
            _reelConfig = config;
            _reelConfigFreeSpins = configFreeSpin;
            _defaultReelConfig = defaultReelConfig;
            _rules = rules;
            _reelHeight = _description.windowIds.Count;
            if (!_isAutoSpinOn)
            {
                currentSpeed = _reelConfig.initSpeed;
            }
            else
            {
                currentSpeed = _reelConfig.autoInitSpeed;
            }
            _spinDirection = (int)_reelConfig.spinDirection;
            _symbolLibrary = libraryName;
            _reelIndex = reelIndex;
            _symbolsPool = new Dictionary<string, List<SymbolBasicView>>();
            _symbolsPoolSizeFreeSpins = new Dictionary<string, int>();
            // Needs both pools and the container assigned above, because it creates views and
            // pools them there.
            createAllSymbols();
            element.setUpDisplayState(TWEEN_INTRO);
            element.setUpDisplayState(TWEEN_EXIT);
            element.setUpDisplayState(TWEEN_SPIN);

            // Callers set delayMs and a callback on this timer before each start.
            _tickingTimer = new TickingTimer(1000, 1);
        }

        public override void setup(string name=null, bool isInteractive=false)
        {
            base.setup(name, isInteractive);
            _symbols = new List<SymbolBasicView>();
            _symbolsFreeSpin = new List<SymbolBasicView>();
            _symbolsIndexVector = new List<int>();
            // A click anywhere on the reel raises CLICKED through triggerEvent.
            UIButtonListener _button = element.addComponent<UIButtonListener>();
            _button.clickAction = OnPointerClick;

        }

        public void OnPointerClick(UnityEngine.EventSystems.PointerEventData data)
        {
            triggerEvent(CLICKED);
        }

        /// <summary>
        /// Config for the current mode; setFreeSpin switches it.
        /// </summary>
        private ReelConfig reelConfig
        {
            get
            {
                return _isInFreeSpinMode ? _reelConfigFreeSpins : _reelConfig;
            }
        }

        /// <summary>
        /// Speeds are reloaded here because otherwise they change only on reset; the auto values
        /// apply when auto spin is on.
        /// </summary>
        public void setFreeSpin(bool isFreeSpin)
        {
            _isInFreeSpinMode = isFreeSpin;
            if (!_isAutoSpinOn)
            {
                _prewindSpeed = reelConfig.prewindSpeed;
                currentSpeed = reelConfig.initSpeed;
                _bounceSpeed = reelConfig.bounceSpeed;
            }
            else
            {
                _prewindSpeed = reelConfig.autoPrewindSpeed;
                currentSpeed = reelConfig.autoInitSpeed;
                _bounceSpeed = reelConfig.autoBounceSpeed;
            }
        }

        /// <summary>
        /// Resets the ticking timer before it is reused or dropped.
        /// </summary>
        private void clearTimer()
        {
            
            if (_tickingTimer != null)
            {
                _tickingTimer.reset();
            }
        }

        /// <summary>
        /// Every view in _symbols and _symbolsFreeSpin is also in _symbolsPool, so each is disposed
        /// once there and those lists are only cleared.
        /// </summary>
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            _spinDoneSignal.RemoveAllListeners();
            _spinDoneSignal = null;


            clearTimer();
            _tickingTimer = null;
            foreach (KeyValuePair<string, List<SymbolBasicView>> pair in _symbolsPool)
            {
                if (pair.Value != null)
                {
                    List<SymbolBasicView> oldPoolSymbols = pair.Value;
                    for (int i = 0; i < oldPoolSymbols.Count; ++i)
                    {
                        SymbolBasicView symbol = oldPoolSymbols[i];
                        symbol.Dispose(calledFromOnDestroy);
                    }
                    oldPoolSymbols.Clear();
                    oldPoolSymbols = null;
                }
            }
            if (_symbolsPool != null)
            {
                _symbolsPool.Clear();
                _symbolsPool = null;
            }
            if (_symbolsPoolSizeFreeSpins != null)
            {
                _symbolsPoolSizeFreeSpins.Clear();
                _symbolsPoolSizeFreeSpins = null;
            }
            if (_symbols != null)
            {
                _symbols.Clear();
                _symbols = null;
            }
            _symbolsIndexVector.Clear();
            _symbolsIndexVector = null;
            _symbolsFreeSpin.Clear();
            _symbolsFreeSpin = null;
            _symbolsContainer = null;
            base.Dispose(calledFromOnDestroy);
        }

        /// <summary>
        /// Advancing the timer here lets the spin delay, the spin timeout and the anticipation
        /// delay fire.
        /// </summary>
        public override void Update()
        {
            if (_tickingTimer != null)
            {
                _tickingTimer.onTick();
            }
        }

        /// <summary>
        /// Builds one view per strip position for both strips, hands them to symbolHolder, records
        /// the holder's start position for spin() to restore, and shows a random starting index.
        /// </summary>
        public void createAllSymbols()
        {
            for (int i = 0; i < _description.strip.Count; ++i)
            {
                SymbolBasicView symbolView = getSymbolViewForId(_description.strip[i].symbolId, false);
                _symbols.Add(symbolView);
                // Only base-strip views count towards the width.
                _maxSymbolWidth = Mathf.Max(_maxSymbolWidth, _symbols[i].element.width);
            }

            for (int i = 0; i < _descriptionFreeSpins.strip.Count; ++i)
            {
                SymbolBasicView symbolViewFS = getSymbolViewForId(_descriptionFreeSpins.strip[i].symbolId, true);
                _symbolsFreeSpin.Add(symbolViewFS);
            }

			// Uses the normal config's tallSymbols here, and the default config's on each later
			// redraw.
			symbolHolder.setSymbols(_symbols, _symbolsFreeSpin, _reelConfig.tallSymbols, _symbolsContainer);
            //the vector that has the indexes for the symbols to be set
            _symbolsIndexVector = new List<int>(symbolHolder.length);
            // spin() moves the holder back to this position at every step.
            _initX = symbolHolder.element.x;
            _initY = symbolHolder.element.y;
            initReelVisuals();
        }

        /// <summary>
        /// Base-strip views are always new; a free-spin view reuses a pooled base view of the same
        /// id, chosen by occurrence count. Example: a base strip with two "A" and a free strip with
        /// three gives the first two free "A" positions the pooled views at 0 and 1, and a new view
        /// for the third.
        /// </summary>
        private SymbolBasicView getSymbolViewForId(string symbolId, bool isFreeSpin)
        {
            SymbolBasicView symView = null;
            if (!isFreeSpin)
            {
                symView = DisplayElementUtils.createView<SymbolBasicView>(string.Empty, null, typeof(ImageElement));
                symView.setupSymbolView(_symbolLibrary, symbolId);
                _symbolsContainer.addChild(symView.element);
                if (!_symbolsPool.ContainsKey(symbolId))
                {
                    _symbolsPool.Add(symbolId, new List<SymbolBasicView>());
                }
                _symbolsPool[symbolId].Add(symView);
            }
            else
            {
                // Counts occurrences of this id in the free strip so far, starting at 1; the pool
                // lookup below expects the base strip to have added the id.
                int index = 1;
                if (_symbolsPoolSizeFreeSpins.ContainsKey(symbolId))
                {
                    _symbolsPoolSizeFreeSpins[symbolId]++;
                    index = _symbolsPoolSizeFreeSpins[symbolId];
                }
                else
                {
					_symbolsPoolSizeFreeSpins.Add(symbolId, 1);
                }

                if (index <= _symbolsPool[symbolId].Count)
                {
                    symView = _symbolsPool[symbolId][index - 1];
                }
                else
                {
					symView = DisplayElementUtils.createView<SymbolBasicView>(string.Empty, null, typeof(ImageElement));
                    symView.setupSymbolView(_symbolLibrary, symbolId);
					_symbolsContainer.addChild(symView.element);
                    _symbolsPool[symbolId].Add(symView);
                }
            }
            return symView;
        }

        protected void initReelVisuals()
        {
            // The random start index is drawn from the base-strip count in either mode.
            _currentIndex = RandomNumberGeneratorUtil.getNextInt(_symbols.Count);

            putSymbolsOnReel();
        }

        /// <summary>
        /// Re-entered after every tween and timer step; each call uses _spinPhase, _stopTriggered
        /// and _firstFrame to decide whether to start spin-up, begin spin-down, play the next tween
        /// or finish.
        /// </summary>
        protected void spin()
        {
            if (symbolHolder.element == null)
            {
                return;
            }
			symbolHolder.element.x = _initX;
			symbolHolder.element.y = _initY;
            // Starts spin-up once per spin, because spinUp checks its latch; later calls that find
            // STOPPED fall through to the finish branch.
            if (_spinPhase == STOPPED)
            {
                spinUp();
            }
            if (_stopTriggered)
            {
                // A stop during SPINNING or SPIN_UP starts spin-down; during SPIN_DOWN the flag
                // changes nothing, so the countdown continues.
                if (_spinPhase == SPINNING || _spinPhase == SPIN_UP)
                {
                    // On stop, the reel jumps to startSpindownFrom (after a slam, startSlamStopFrom) symbols before the target so it
                    // always covers the same distance when it lands. Example: target 10, direction
                    // 1, startSpindownFrom 3 gives index 13, which then counts down to 10.
                    _currentIndex = validateIndex(_target + (int)(_spinDirection * (_slamStop ? reelConfig.startSlamStopFrom : reelConfig.startSpindownFrom)));
                    spinDown();
                }
            }

            if (_spinPhase == SPIN_UP || _spinPhase == SPINNING || _spinPhase == SPIN_DOWN)
            {
                // The first call plays the prewind intro at _prewindSpeed, or goes straight to the
                // next spin() when showPrewind is off.
                if (_firstFrame)
                {
                    _firstFrame = false;
                    if (reelConfig.showPrewind)
                    {
                        element.playDisplayState(TWEEN_INTRO, onIntroExit, 1, _prewindSpeed);
                    }
                    else
                    {
                        onIntroExit(null);
                    }
                }
                else if (_spinPhase == SPIN_DOWN && _currentIndex == _target)
                {
                    // On landing, REEL_DONE is raised before the bounce; the spin() call after the
                    // bounce finds STOPPED with _stopTriggered set, so it resets and dispatches
                    // spinDoneSignal.
                    _spinPhase = STOPPED;
                    var dataStop = new Dictionary<string, object> { { "index", _reelIndex } };
                    triggerEvent(MachineModeView.REEL_DONE, dataStop);
                    if (reelConfig.showBounce)
                    {
                        element.playDisplayState(TWEEN_EXIT, onIntroExit, 1, _bounceSpeed);
                    }
                    else
                    {
                        onIntroExit(null);
                    }
                }
                else
                {
                    // Each tween moves the reel by one symbol; its completion advances the index
                    // and calls spin() again.
                    element.playDisplayState(TWEEN_SPIN, onTweenComplete, 1, currentSpeed);
                }
            }
            else if (_stopTriggered)
            {
                resetForNextSpin();
                _spinDoneSignal.Dispatch(_reelIndex);
            }
        }

        protected void onIntroExit(IDisplayElement containerElement = null)
        {
            spin();
        }

        /// <summary>
        /// Enters SPIN_UP and waits spinUpT multiplied by maxSpeed before spinUpDone; with a
        /// spin-up time of zero it continues at once.
        /// </summary>
        protected void spinUp()
        {
            if (!_triggerSpinUpOnce)
            {
                _spinPhase = SPIN_UP;
                _triggerSpinUpOnce = true;
                float spinUpT;
                float maxSpeed;
                if (!_isAutoSpinOn)
                {
                    spinUpT = reelConfig.spinUpTime;
                    maxSpeed = reelConfig.maxSpeed;
                    _spinTime = reelConfig.spinTime;
                }
                else
                {
                    spinUpT = reelConfig.autoSpinUpTime;
                    maxSpeed = reelConfig.autoMaxSpeed;
                    _spinTime = reelConfig.autoSpinTime;
                }

                if (spinUpT != 0)
                {
                    TimerPlus.startAlarm(spinUpT * maxSpeed, spinUpDone);
                }
                else
                {
                    spinUpDone();
                }
            }
        }

        /// <summary>
        /// Starts the timed spinning phase, after which timeOutSpin asks for the stop. Example:
        /// spinTime 2.5 gives delayMs 2500.
        /// </summary>
        private void spinUpDone()
        {
            _spinPhase = SPINNING;
            clearTimer();
            _tickingTimer.delayMs = (uint)( _spinTime * 1000);
            _tickingTimer.timerCompleteCallback = timeOutSpin;
            _tickingTimer.start();
        }

        /// <summary>
        /// Marks SPIN_DOWN once per spin; spin() then steps the index until it reaches _target.
        /// </summary>
        protected void spinDown()
        {
            if (!_triggerSpinDownOnce)
            {

                _triggerSpinDownOnce = true;
                _spinPhase = SPIN_DOWN;
                float maxSpeed;
                float spinDownTime;
                if (!_isAutoSpinOn)
                {
                    maxSpeed = _reelConfig.exitSpeed;
                    spinDownTime = _reelConfig.spinDownTime;
                }
                else
                {
                    maxSpeed = _reelConfig.autoExitSpeed;
                    spinDownTime = _reelConfig.autoSpinDownTime;
                }
            }
        }

        /// <summary>
        /// Queues the index step onto the main thread through Loom instead of running it inside the
        /// tween callback.
        /// </summary>
        protected void onTweenComplete(object target)
        {
            // for some reason unity wants this to be called on the mainthread?
            Loom.QueueOnMainThread(() =>
            {
                internalOnTweenComplete();
            });
        }

        /// <summary>
        /// Example with 20 symbols and direction 1: index 0 becomes -1 and wraps to 19. With
        /// direction -1, index 19 becomes 20 and wraps to 0.
        /// </summary>
        protected void internalOnTweenComplete()
        {
            int symbolCount = _isInFreeSpinMode ? _symbolsFreeSpin.Count : _symbols.Count;
            _currentIndex -= _spinDirection;
            if (_currentIndex < 0 || _currentIndex > symbolCount - 1)
            {
                _currentIndex = validateIndex(_currentIndex);
            }
            putSymbolsOnReel();
            spin();
        }

        /// <summary>
        /// Fills one strip index per holder slot, starting from the rules' start index minus
        /// numLeadingSymbols and wrapping. Example: 20 symbols, start 18 and five slots give 18,
        /// 19, 0, 1, 2.
        /// </summary>
        private void putSymbolsOnReel()
        {
            int symbolCount = _isInFreeSpinMode ? _symbolsFreeSpin.Count : _symbols.Count;
            int start = validateIndex((int)(_rules.computeStartIndex((uint)_currentIndex, (uint)_reelHeight, (uint)symbolCount) - reelConfig.numLeadingSymbols));
            // Upward spins start one index further back.
            if (_spinDirection == REEL_SPIN_DIRECTION_UP)
            {
                start = validateIndex(start - 1);
            }

            // The list grows on the first fill and is overwritten in place afterwards.
            for (int i = 0; i < symbolHolder.length; i++)
            {
                if (i >= _symbolsIndexVector.Count)
                    _symbolsIndexVector.Add((start + i) % symbolCount);
                else
                    _symbolsIndexVector[i] = (start + i) % symbolCount;
            }
			symbolHolder.putSymbols(_symbolsIndexVector, _defaultReelConfig.tallSymbols, _isInFreeSpinMode);
        }

        /// <summary>
        /// Wraps an index into the active strip by adding the count before taking the remainder.
        /// Example with 10 symbols: -1 gives 9 and 13 gives 3.
        /// </summary>
        protected int validateIndex(int index)
        {
            int symbolCount = _isInFreeSpinMode ? _symbolsFreeSpin.Count : _symbols.Count;
            index = (symbolCount + index) % (-symbolCount);
            return index;
        }

        /// <summary>
        /// Ignored while STOPPED or SPIN_UP. Otherwise it ends the timed phase early, raises the
        /// speed and drops anticipation, so the next spin() jumps to startSlamStopFrom.
        /// </summary>
        public void stopSpin(bool cancelAutoSpin = true)
        {
            if (_spinPhase != STOPPED && _spinPhase != SPIN_UP)
            {
                clearTimer();
                currentSpeed = reelConfig.maxSpeed;
                // This spin uses the slam value as its spin-down start.
                _slamStop = true;
                _anticipationOn = false;
                _stopTriggered = true;
            }
            // Auto spin is cancelled in any phase unless the caller passes false.
            if (_isAutoSpinOn && cancelAutoSpin)
            {
                _isAutoSpinOn = false;
            }
        }

        /// <summary>
        /// Called when the spinning time runs out; with anticipation on, the stop is put off by
        /// anticipationTimeAdded seconds.
        /// </summary>
        public void timeOutSpin()
        {
            clearTimer();
            if (_anticipationOn)
            {
                _tickingTimer.delayMs = (uint)(_spinTimeAdded * 1000);
                _tickingTimer.timerCompleteCallback = triggerStop;
                _tickingTimer.start();
            }
            else
            {
                triggerStop();
            }
        }

        /// <summary>
        /// Only sets the flag; spin() notices it on its next call.
        /// </summary>
        private void triggerStop()
        {
            _stopTriggered = true;
        }

        /// <summary>
        /// Runs at the start of a spin and after one finishes, so each spin begins from the same
        /// flags and mode-specific speeds.
        /// </summary>
        protected void resetForNextSpin()
        {
            element.stopCurrentDisplayState();
            _spinPhase = STOPPED;
            clearTimer();
            _stopTriggered = false;
            _triggerSpinUpOnce = false;
            _triggerSpinDownOnce = false;
            _slamStop = false;
            _target = -1;
            if (!_isAutoSpinOn)
            {
                _prewindSpeed = reelConfig.prewindSpeed;
                currentSpeed = reelConfig.initSpeed;
                _bounceSpeed = reelConfig.bounceSpeed;
            }
            else
            {
                _prewindSpeed = reelConfig.autoPrewindSpeed;
                currentSpeed = reelConfig.autoInitSpeed;
                _bounceSpeed = reelConfig.autoBounceSpeed;
            }
            _firstFrame = true;
            _anticipationOn = false;
        }

        /// <summary>
        /// position is the strip index to land on; calls made while a spin is running are ignored.
        /// </summary>
        public void startSpin(uint position, int anticipationIndex = -1)
        {
            if (_spinPhase == STOPPED)
            {

                resetForNextSpin();
                _stopTriggered = false;
                _target = (int)position;
                // Only reels with a higher index than anticipationIndex get the added time; -1
                // means no reel does.
                if (anticipationIndex != -1 && _reelIndex > anticipationIndex)
                {
                    _anticipationOn = true;
                    _spinTimeAdded = (float)reelConfig.anticipationTimeAdded;
                }
                // delaySpin is in seconds; the timer calls spin() when it expires.
                if (reelConfig.delaySpin != 0)
                {
                    clearTimer();
                    _tickingTimer.delayMs = (uint)(reelConfig.delaySpin * 1000);
                    _tickingTimer.timerCallback = spin;
                    _tickingTimer.start();
                }
                else
                {
                    spin();
                }
            }
        }

        public Signal<int> spinDoneSignal
        {
            get { return _spinDoneSignal; }
        }

        /// <summary>
        /// Write-only; the new value is used at the next reset or speed reload.
        /// </summary>
        public bool isAutoSpinOn
        {
            set { _isAutoSpinOn = value; }
        }

        public int spinDirection
        {
            get { return _spinDirection; }
        }

        public int spinPhase
        {
            get { return _spinPhase; }
        }

        public int reelIndex
        {
            get { return _reelIndex; }
        }

        /// <summary>
        /// Valid only after createAllSymbols has run.
        /// </summary>
        public float maxSymbolWidth
        {
            get { return _maxSymbolWidth; }
        }
    }
}
