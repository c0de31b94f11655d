/*
 * Drives a HUD button that switches between a countdown state and a collect state. The owner calls
 * setupCollectionsHudBtnView with a coin meter element. It then calls initializeTimerSettings with
 * a server start stamp and a duration, and picks a state with setTimerState or setCollectState.
 * While in the timer state, Update periodically recomputes the time left from server epoch time,
 * refreshes the label and raises MINOR_TIMER_COMPLETE at zero. playFloatingTextAnim shows a
 * collected amount on the coin meter and animates it.
 */
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using Lanmefen.Util;
using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class CollectionsHudButtonView : MediatedView
	{
		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		/// <summary>
		/// Accumulates server ticks between label refreshes; Update subtracts TIMER_OVERFLOW
		/// instead of resetting it, so the remainder carries into the next interval.
		/// </summary>
		private uint _lastUpdate = 0;
		private const string TIMER_STATE_NAME = "timer";
		private const string COLLECT_STATE_NAME = "collect";
		private const string BUTTON_TEXT_SUFFIX = "_button";
		private const string VFX_NAME = "intro";
		/// <summary>
		/// Server epoch stamp the countdown starts from; calculateTimeElapsed converts it through
		/// the same call as the current server time.
		/// </summary>
		private ulong _minorTimestamp;
		/// <summary>
		/// Countdown length in milliseconds, set by initializeTimerSettings.
		/// </summary>
		private double _minorDuration;
		private const uint TIMER_OVERFLOW = 500;
		/// <summary>
		/// Holds TIMER_STATE_NAME or COLLECT_STATE_NAME once a state setter has run and is null
		/// before that, so Update leaves the label alone until setTimerState is called.
		/// </summary>
		private string _buttonState;
		private IDisplayElement _componentMeterCoin;
		private TextView _coinAmount;
		private CoinNumberConverterFormatter _formatter;
		/// <summary>
		/// Gates the collect button and its effect in playVFXOnCollectionButton, so it must be set
		/// before setCollectState for the collect button to end up enabled.
		/// </summary>
		public bool collectionsButtonEnabled = false;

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

		[Asset(parent = "element", name = "label")]
		public TextView stateText { get; set; }

		[Asset(parent = "element", name = "collectionsButtonGo")]
		public UIButton buttonCollect { get; set; }

		[Asset(parent = "element", name = "collectionsButtonCollect")]
		public UIButton buttonTimer { get; set; }

		[Asset(parent = "element", name = "collectVFX")]
		public IDisplayElement vfx { get; set; }
	
		[Asset(parent = "element", name = "txtNextBonus")]
		public TextElement textNextBonus {get; set;}

		/// <summary>
		/// Stores the coin meter, wraps its txtCoinAmt child in a TextView for
		/// playFloatingTextAnim, and hides the meter until an amount is shown.
		/// </summary>
		public void setupCollectionsHudBtnView(IDisplayElement componentMeterCoin, string name = null, bool isInteractive = false)
		{
			_componentMeterCoin = componentMeterCoin;

			setup(name, isInteractive);
			DisplayElement text = _componentMeterCoin.getChildElementByName("txtCoinAmt", true) as ITextDisplayElement as DisplayElement;
			_coinAmount = DisplayElementUtils.createViewFromElement<TextView>(text, null);
			_coinAmount.setup(text.name);
			// The localization flag is set in the callback because the text view may not have
			// finished initializing at this point.
			_coinAmount.callWhenInitialized(onCoinAmountInitialized);

			_componentMeterCoin.visible = false;
		}

		private void onCoinAmountInitialized(params object[] args)
		{
			_coinAmount.textLocalizationEnabled = false;
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// Binds both buttons to their press events; setClickable(true) repeats these same
			// bindings after they have been cleared.
			buttonCollect.setClickEvent(CollectionsHudButtonEvents.COLLECTIONS_COLLECT_BUTTON_PRESS);
			buttonTimer.setClickEvent(CollectionsHudButtonEvents.COLLECTIONS_TIMER_BUTTON_PRESS);
			// The collect label is the button's element name plus the suffix, so an element named
			// abc gets abc_button.
			buttonCollect.labelText = buttonCollect.name + BUTTON_TEXT_SUFFIX;
			buttonTimer.labelText = "next_bonus";
			_formatter = new CoinNumberConverterFormatter(false);
		}

		public void setClickable(bool isClickable)
		{
			if (isClickable)
			{
				buttonCollect.setClickEvent(CollectionsHudButtonEvents.COLLECTIONS_COLLECT_BUTTON_PRESS);
				buttonTimer.setClickEvent(CollectionsHudButtonEvents.COLLECTIONS_TIMER_BUTTON_PRESS);
			}
			else
			{
				buttonCollect.clearClickEvent();
				buttonTimer.clearClickEvent();
			}
		}

		public override void Update()
		{
			// Each frame adds the server tick to the accumulator; once it passes 500 the excess is
			// kept (520 becomes 20) and the countdown is refreshed.
			_lastUpdate += (uint)Singleton<ServerTime>.Instance.getTick();

			if (_lastUpdate > TIMER_OVERFLOW)
			{
				_lastUpdate -= TIMER_OVERFLOW;

				double timeLeft = calculateTimeLeft();

				// Fires on every refresh while time left is exactly zero and the state is still
				// timer, so it repeats on each pass until the state changes.
				if (timeLeft == 0 && buttonState == TIMER_STATE_NAME)
				{
					triggerEvent(CollectionsHudButtonEvents.MINOR_TIMER_COMPLETE);
				}

				if (buttonState == TIMER_STATE_NAME)
				{
					stateText.text = getTimerValue(timeLeft);
				}
			}
		}

		public string getTimerValue(double time)
		{
			Dictionary<string, uint> timeValues = new Dictionary<string, uint>(NumberUtils.getHoursMinutesSecondsFromMilliseconds((float)time));

			Dictionary<string,string> timeVals = new Dictionary<string, string>();
			timeVals.Add("hours",timeValues["hours"].ToString());
			timeVals.Add("minutes",NumberUtils.toDoubleDigitsString(timeValues["minutes"]));
			timeVals.Add("seconds",NumberUtils.toDoubleDigitsString(timeValues["seconds"]));
			return TextLocalizer.current.getTextWithNamedParameters("btn_minor_timer", timeVals);
		}

		private double calculateTimeElapsed()
		{
			// Both stamps go through UnixTimeStampToDateTime, so elapsed time is a DateTime
			// difference, returned in milliseconds to match _minorDuration.
			long currentEpochTime = Singleton<ServerTime>.Instance.GetServerEpochTime();
			DateTime secondTime = Singleton<ServerTime>.Instance.UnixTimeStampToDateTime (currentEpochTime);
			DateTime firstTime = Singleton<ServerTime>.Instance.UnixTimeStampToDateTime ((long)_minorTimestamp);
			
			double elapsedTime = (secondTime - firstTime).TotalMilliseconds;
			return elapsedTime;
		}

		public double calculateTimeLeft()
		{
			double elapsedTime = calculateTimeElapsed();
			// Clamps at zero, so a countdown whose duration has passed yields 0 rather than a
			// negative value, which the equality check in Update relies on.
			return _minorDuration > elapsedTime ? _minorDuration - elapsedTime : 0;
		}

		public void initializeTimerSettings(ulong minorTimeStamp, float minorHarvestDuration)
		{
			_minorTimestamp = minorTimeStamp;
			// The float is cast to uint before scaling, which drops fractional minutes: 240.5
			// becomes 240, giving 14,400,000 ms.
			_minorDuration = (uint)minorHarvestDuration * 60 * 1000;//convert to miliseconds
		}

		public string buttonState
		{
			set
			{
				_buttonState = value;
			}
			get
			{
				return _buttonState;
			}
		}

		
		/// <summary>
		/// The state changes at once so Update starts counting down, while the element changes wait
		/// until the view's assets are initialized.
		/// </summary>
		public void setTimerState()
		{
			buttonState = TIMER_STATE_NAME;

			callWhenInitialized(setTimerStateInternal);
		}
		
		/// <summary>
		/// Sets the timer state. Internal version.
		/// </summary>
		/// <param name="args">Arguments.</param>
		private void setTimerStateInternal(params object[] args)
		{
			buttonCollect.enabled = false;
			buttonCollect.element.visible = false;

			buttonTimer.enabled = true;
			buttonTimer.element.visible = true;

			vfx.visible = false;
			vfx.stopCurrentDisplayState();
		}

		/// <summary>
		/// Applies its element changes immediately and leaves the collect button's enabled flag to
		/// playVFXOnCollectionButton.
		/// </summary>
		public void setCollectState()
		{
			buttonState = COLLECT_STATE_NAME;

			buttonCollect.element.visible = true;
			buttonTimer.enabled = false;
			buttonTimer.element.visible = false;

			vfx.visible = true;
			
			//The vfx element overlaps the collect buton and as a result won't respond to mouse up/ exit/ enter events (this cancels a btn press event)
			//Disable interactability (DisplayElement) and block raycasting (GameObject)
			(vfx as DisplayElement).SetInteractability (false);
			(vfx as DisplayElement).SetBlocksRaycast (false);

			playVFXOnCollectionButton ();
		}

		/// <summary>
		/// The collect button's enabled flag follows collectionsButtonEnabled; the intro display
		/// state plays only when it is true and is stopped otherwise.
		/// </summary>
		public void playVFXOnCollectionButton()
		{
			buttonCollect.enabled = collectionsButtonEnabled;

			if (collectionsButtonEnabled)
			{
				vfx.playDisplayState(VFX_NAME, null, 0);
			}
			else
			{
				vfx.stopCurrentDisplayState();
			}
		}

		/// <summary>
		/// Runs from the alarm set in playFloatingTextAnim and queues the meter's anim display
		/// state through Loom so it plays on the main thread.
		/// </summary>
		private void collectionsHudCallback()
		{
			Loom.QueueOnMainThread(()=>
       		{
				((DisplayElement)_componentMeterCoin).playDisplayState("anim", null, 1);
			});
			
		}

		/// <summary>
		/// Shows an animation of a text of numbers based off of what's we collect on the collect button
		/// </summary>
		/// <param name="amount">Amount.</param>
		public void playFloatingTextAnim(int amount)
		{
			// Shows the meter with the amount formatted by the coin formatter and prefixed with a
			// plus sign, then delays the meter animation through a 200 alarm.
			_componentMeterCoin.visible = true;
			_coinAmount.text = "+" + _formatter.format(amount);
			TimerPlus.startAlarm(200, collectionsHudCallback);
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="Slingshot.Game.CollectionsHudButtonView"/> buttons are enabled.
		/// </summary>
		/// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
		public bool enabled
		{
			get
			{
				// Reports true only when both buttons are enabled.
				return buttonCollect.enabled && buttonTimer.enabled;
			}

			set
			{
				// The null checks let this setter run before the asset-bound buttons have been
				// assigned.
				if(buttonCollect != null)
				{
					buttonCollect.enabled = value;
				}
				if(buttonTimer != null)
				{
					buttonTimer.enabled = value;
				}
			}
		}

		/// <summary>
		/// Sets the visibility of the collectionbutton to the ser value
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		public void setVisibility(bool value)
		{
			buttonCollect.element.visible = value;
			buttonTimer.element.visible = value;
		}

		public void playCollectSound()
		{
			playSFX("4_hour_award_collect", "view");
		}
	}

	/// <summary>
	/// Event name constants; the view above raises the collect and timer press events through its
	/// buttons and raises MINOR_TIMER_COMPLETE from Update.
	/// </summary>
	public class CollectionsHudButtonEvents
	{
		public const string COLLECTIONS_GO_BUTTON_PRESS = "CollectionsHudButtonView_goButtonPress";
		public const string COLLECTIONS_TIMER_BUTTON_PRESS = "CollectionsHudButtonView_timerButtonPress";
		public const string COLLECTIONS_COLLECT_BUTTON_PRESS = "CollectionsHudButtonView_collectButtonPress";

		public const string HURRY_MINOR_BONUS = "CollectionsHudButtonView_hurryMinorBonus";
		public const string MINOR_TIMER_COMPLETE = "CollectionsHudButtonView_minorTimerComplete";
		public const string MAJOR_TIMER_COMPLETE = "CollectionsHudButtonView_majorTimerComplete";
		public const string MAJOR_TIMER_RESET = "CollectionsHudButtonView_majorTimerReset";
		public const string MINOR_TIMER_RESET = "CollectionsHudButtonView_minorTimerReset";
		public const string HURRY_UP_DIALOG_CLOSED = "CollectionsHudButtonView_hurryUpDialogClosed";
	}
}
