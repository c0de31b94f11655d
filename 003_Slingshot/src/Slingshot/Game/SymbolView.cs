/*
 * A reel symbol view that drives animation states across its animated child elements and up to two
 * optional tweenable layers. setupSymbolView records the flags and queues the idle state.
 * onInitialize then prepares animations and tween display states, or, for a non-animated symbol,
 * drops the tween layers and any gathered animated elements. It optionally adds a frame and
 * applies the queued state. Setting state before the element is assigned only stores it.
 * Afterwards it shows the symbol, starts the state on each animated element and tween layer, and
 * applies a chained follow-up once a tween finishes.
 */
using Slingshot.Display;
using UnityEngine;
using Slingshot;

namespace Slingshot.Game
{
	public class SymbolView : SymbolBasicView
	{
		[Asset(reference = "elementDisplayReference")]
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
		
		[Asset(parent = "element", name = "tweenable", optional = "true")]
		public IDisplayElement tweenableElement
		{
			get;
			set;
		}
		
		[Asset(parent = "element", name = "tweenable2", optional = "true")]
		public IDisplayElement tweenableElement2
		{
			get;
			set;
		}
		
		public string type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// onInitialize reads _animated, _showFrame, _gameLibrary and _futureState, which are set
		/// here.
		/// </summary>
		public virtual void setupSymbolView(string symbolLibrary, string gameLibrary, string symbolId, bool animated = false, bool showFrame = false)
		{
			_animated = animated;
			_futureState = SymbolState.IDLE;
			_showFrame = showFrame;
			_gameLibrary = gameLibrary;
			base.setupSymbolView(symbolLibrary, symbolId, true);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			initChildren();
			// Going through the state setter applies any state that was queued before the element
			// existed.
			state = _futureState;
		}

		protected bool hasDisplayState(IDisplayElement element, string name)
		{
			// True when the element's container description defines a display state of that name.
			// If the description is not a container description, the cast gives null and the call
			// throws.
			return (element.description as IDisplayElementContainerDescription).getDisplayStateDescriptionByName(name) != null;
		}

		/// <summary>
		/// Sets up displayStates for tween elements
		/// </summary>
		/// <param name="element"></param>
		private void setUpTweenableElement( IDisplayElement element ){
			// A layer with "anim" gets only that state. Otherwise, a layer with "expand_up" gets
			// all six expand states, marks the view as expanding and turns the frame off. A layer
			// with neither is left untouched.
			if( hasDisplayState(element, "anim") ){
				element.setUpDisplayState("anim");
			} else if( hasDisplayState(element, "expand_up") ){
				element.setUpDisplayState("expand_up");
				element.setUpDisplayState("expandup_idle");
				element.setUpDisplayState("expand_down");
				element.setUpDisplayState("expanddown_idle");
				element.setUpDisplayState("expand_mid");
				element.setUpDisplayState("expandmid_idle");

				_isExpanding = true;
				// This runs before the _showFrame check in initChildren, so an expanding symbol
				// gets no frame.
				_showFrame = false;
			}

		}
		
		private void initChildren()
		{
			if (_animated && element != null)
			{
				_animatedDisplayElements = element.getChildrenElementsByClass<IAnimatedDisplayElement>(true);
				_animatedDisplayElementsLength = _animatedDisplayElements.Length;

				if( tweenableElement != null){
					setUpTweenableElement(tweenableElement);
				}

				if( tweenableElement2 != null){
					setUpTweenableElement(tweenableElement2);
				}
			}
			else
			{
				// Nulling both layers makes the state setter skip them. Any animated elements
				// gathered earlier are detached from their parents and forgotten.
				tweenableElement = null;
				tweenableElement2 = null;

				IAnimatedDisplayElement animatedElement;
				for (int i = 0; i < _animatedDisplayElementsLength; i++)
				{
					animatedElement = _animatedDisplayElements[i];
					animatedElement.parent.removeChild(animatedElement);
				}
				_animatedDisplayElements = null;
				_animatedDisplayElementsLength = 0;
			}
			
			if (_showFrame)
			{
				_frame = DisplayElementUtils.createView<FrameView>("emptyView", null, null, null);
				_frame.setupFrame(_gameLibrary);
				addChildView(_frame, -1, true);
			}
		}
		/// <summary>
		/// If next state is not null will play it after tweening is over * Used for expanded symbols *
		/// </summary>
		/// <param name="element"></param>
		private void onStatePlayed(IDisplayElement element) {
			// Tween callback that applies the chained state, so an expand landing moves to its
			// looping idle variant. That variant has no follow-up, so the chain stops there.
			if( _nextState != null){
				state = _nextState;
			}
		}

		public SymbolState state
		{
			get
			{
				return _state;
			}
			set
			{
				if (!isElementAssigned(false))
				{
					// The last value set before the element exists wins and is applied by
					// onInitialize.
					_futureState = value;
					return;
				}
				// show() runs even when the state is unchanged, so reassigning the current state
				// still makes the symbol visible.
				show();
				if (_state == value)
				{
					return;
				}
				_state = value;
				// Read later by onStatePlayed when a tween finishes.
				_nextState = value.nextState;
				
				for (int i = 0; i < _animatedDisplayElementsLength; i++)
				{
					// Only a play-once "landing" (LANDING_NOLOOP) registers onAnimationComplete,
					// which returns the element to "idle"; looping LANDING keeps playing.
					if( _state.animationName == "landing" && _state.getRepeatCount == 1){
						_animatedDisplayElements[i].signalAnimationCompleted.AddListener(onAnimationComplete);
					}
					// The repeat count passed is getRepeatCount minus one: 0 for play-once and -2
					// for looping.
					_animatedDisplayElements[i].startAnimation(_state.animationName, _state.getRepeatCount-1, null, 1f);
				}
				
				if (tweenableElement != null)
				{
					// The previous state's tween is stopped first. A layer without the new state's
					// display state stays stopped.
					tweenableElement.stopCurrentDisplayState();
					if(hasDisplayState(tweenableElement, _state.animationName)) {
						tweenableElement.playDisplayState(_state.animationName, onStatePlayed, _state.getRepeatCount, 1f);
					}
				}
				
				if (tweenableElement2 != null)
				{
					tweenableElement2.stopCurrentDisplayState();
					if(hasDisplayState(tweenableElement2, _state.animationName)) {
						tweenableElement2.playDisplayState(_state.animationName, onStatePlayed, _state.getRepeatCount, 1f);
					}
				}
			}
		}

		/// <summary>
		/// The listener is removed from the element that completed, so it runs once per landing. An
		/// element that is not an AnimatedDisplayElement is left as it is.
		/// </summary>
		protected void onAnimationComplete(IAnimatedDisplayElement element) {
			AnimatedDisplayElement animElement = element as AnimatedDisplayElement;
			if(animElement != null) {
				animElement.startAnimation("idle", 0, null, 1f);
				animElement.signalAnimationCompleted.RemoveListener(onAnimationComplete);
			}
		}
		
		public void onSafeToShowSymbol(int reelIndex)
		{
			show();
		}
		
		protected override string getSymbolName()
		{
			return _symbolId;
		}
		
		/// <summary>
		/// Does nothing when no frame was created. The color is passed to the frame as a string and
		/// defaults to "0xffffff".
		/// </summary>
		public void setFrame(bool state, string color = "0xffffff")
		{
			if (_frame == null) {
				return;
			}
			if (state) {
				_frame.show();
				_frame.setColor(color);
			} else {
				_frame.hide();
			}
		}
		
		public SymbolView() {}

		protected SymbolState _state;
		protected IAnimatedDisplayElement[] _animatedDisplayElements;
		protected int _animatedDisplayElementsLength;
		protected SymbolState _nextState;
		private bool _animated;
		private SymbolState _futureState;
		private string _gameLibrary;
		private bool _showFrame;
		private FrameView _frame;
		private string _type;
		private bool _isExpanding;
		public bool isExpanding{
			get{
				return _isExpanding;
			}
		}
	}
}
