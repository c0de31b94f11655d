/*
 * Drives one cloud in the raining-money bonus. It plays an intro or idle, an optional
 * pointing-hand button intro, and then a win or miss reveal chosen from the whammy, selected and
 * award-type values set from outside. Most public calls are queued through callWhenInitialized, so
 * they run only after the assets are bound. Each sequence first clears the shared completion
 * signal. When an animation completes, the handler clears _animating and dispatches that signal,
 * and a one-shot listener then runs the caller's stored callback.
 */
using UnityEngine;
using System.Collections.Generic;
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class RainingMoneyCloudView : View
	{
		/// <summary>
		/// Event name the button listener is registered under in onInitialize, which routes it to
		/// onTouch.
		/// </summary>
		public const string CLOUD_CLICKED = "RainingMoneyCloudClick";
		private string _awardType;
		private bool _selected;
		private bool _whammy;
		private bool _animating;
		private bool _idle;
		
		/// <summary>
		/// Collects the display states returned by effect playback for the current reveal;
		/// playAnimation empties it before each reveal.
		/// </summary>
		private BetterList<IDisplayState> _currentAnims = new BetterList<IDisplayState>();

		/// <summary>
		/// Dispatched by onPlayStateAnimationComplete. Listeners are removed at the start of each
		/// intro or reveal, so only the latest caller's callback can be reached.
		/// </summary>
		private strange.extensions.signal.impl.Signal _animCompleteSignal = new strange.extensions.signal.impl.Signal();

		public RainingMoneyCloudView()
			: base()
		{
		}

		[Asset(manual="true")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}
		
		[Asset(parent="element", name="animPointerHand")]
		public IDisplayElement animPointerHand { get; set; }
		
		[Asset(parent="element", name="coinsWinEffects")]
		public IDisplayElement coinsWinEffects { get; set; }
		[Asset(parent="element", name="coinsMissEffects")]
		public IDisplayElement coinsMissEffects { get; set; }
		
		[Asset(parent="element", name="diamondsWinEffects")]
		public IDisplayElement diamondsWinEffects { get; set; }
		[Asset(parent="element", name="diamondsMissEffects")]
		public IDisplayElement diamondsMissEffects { get; set; }
		
		[Asset(parent="element", name="collectibleWinEffects")]
		public IDisplayElement collectibleWinEffects { get; set; }
		[Asset(parent="element", name="collectibleMissEffects")]
		public IDisplayElement collectibleMissEffects { get; set; }

		[Asset(parent="element", name="whammyEffects")]
		public IDisplayElement whammyEffects { get; set; }
		[Asset(parent="element", name="whammyMissEffects")]
		public IDisplayElement whammyMissEffects { get; set; }
		
		[Asset(parent="element", name="button")]
		public UIButton button { get; set; }

		[Asset(parent="element", name="label")]
		public TextView label { get; set; }

		[Asset(parent="element", name="labelMiss")]
		public TextView labelMiss { get; set; }
		
		protected override void onInitialize()
		{
			base.onInitialize();
			button.addListener(RainingMoneyCloudView.CLOUD_CLICKED, new EventCallback(onTouch));
			reset();
		}
		
		/// <summary>
		/// Caller's callback for the current intro or reveal; it is invoked once and then nulled,
		/// so a later dispatch cannot call it again.
		/// </summary>
		EventCallback currentEventCallback = null;

		private void onAnimCompleteSignalDispatched()
		{
			if (currentEventCallback != null)
			{
				currentEventCallback(null);
				currentEventCallback = null;
			}
		}

		public void onTouch(IEvent dataEvent)
		{
			// The running state is stopped first so button_release replaces it. The button then
			// stays disabled until enableButton runs again.
			element.stopCurrentDisplayState();
			element.playDisplayState("button_release");
			disableButton();
		}
		
		public void reset()
		{
			callWhenInitialized(resetInternal);
		}
		
		/// <summary>
		/// Resets only the outcome data and the labels; _animating and _idle keep their values.
		/// </summary>
		private void resetInternal(object[] args)
		{
			_awardType = string.Empty;
			
			_selected = false;
			_whammy = false;

			label.text = string.Empty;
			labelMiss.text = string.Empty;
		}
		
		public void hideHand()
		{
			animPointerHand.stopCurrentDisplayState();
			animPointerHand.visible = false;
		}

		public void enableButton(string eventName, Dictionary<string, object> clickData)
		{
			callWhenInitialized(enableButtonInternal, eventName, clickData);
		}

		/// <summary>
		/// Arguments arrive packed in the order enableButton passed them: event name at index 0,
		/// click data at index 1.
		/// </summary>
		private void enableButtonInternal(object[] args)
		{
			string eventName = (string)args[0];
			Dictionary<string, object> clickData = (Dictionary<string, object>)args[1];

			button.setClickEvent(eventName, clickData);
			button.enabled = true;
		}
		
		public void disableButton()
		{
			button.enabled = false;
		}
		
		public void setLabelText(string text, bool localize)
		{
			// The win label is used when selected is true and the miss label otherwise, so
			// selected must be set before the text.
			if (selected == true)
			{
				label.textLocalizationEnabled = localize;
				label.text = text;
			}
			else
			{
				labelMiss.textLocalizationEnabled = localize;
				labelMiss.text = text;
			}
		}
		
		public void playIntro(EventCallback callback = null)
		{
			callWhenInitialized(playIntroInternal, callback);
		}
		
		private void playIntroInternal(object[] args)
		{
			EventCallback callback = (EventCallback)args[0];

			element.stopCurrentDisplayState();
			
			// Drops listeners left by earlier sequences so an old callback is not fired by this
			// intro's completion.
			_animCompleteSignal.RemoveAllListeners();
			
			if (callback != null)
			{
				currentEventCallback = callback;
				
				_animCompleteSignal.AddOnce(onAnimCompleteSignalDispatched);
			}
			
			_animating = true;
			// _idle is true during the intro as well as in playIdle; only the effect reveals and
			// the button intro set it false.
			_idle = true;
			element.playDisplayState("intro", onPlayStateAnimationComplete);
		}

		public void playIdle()
		{
			callWhenInitialized(playIdleInternal);
		}

		private void playIdleInternal(object[] args)
		{
			_idle = true;
			element.stopCurrentDisplayState();
			element.playDisplayState("button_idle", null, -1);
		}

		/// <summary>
		/// Only the effects element gets a completion handler, so _animating clears when the effect
		/// finishes, not the cloud's own state.
		/// </summary>
		private void playWithEffects(object[] args)
		{
			string displayStateName = (string)args[0];
			IDisplayElement effectsElement = (IDisplayElement)args[1];

			_animating = true;
			_idle = false;

			element.playDisplayState(displayStateName);
			_currentAnims.Add(effectsElement.playDisplayState(displayStateName, onPlayStateAnimationComplete));
		}

		private void playWinCoins()
		{
			callWhenInitialized(playWithEffects, "coins_win", coinsWinEffects);
		}

		private void playMissCoins()
		{
			callWhenInitialized(playWithEffects, "coins_miss", coinsMissEffects);
		}

		private void playWinDiamonds()
		{
			callWhenInitialized(playWithEffects, "diamonds_win", diamondsWinEffects);
		}

		private void playMissDiamonds()
		{
			callWhenInitialized(playWithEffects, "diamonds_miss", diamondsMissEffects);
		}

		private void playWinCollectibles()
		{
			callWhenInitialized(playWithEffects, "collectible_win", collectibleWinEffects);
		}

		private void playMissCollectibles()
		{
			callWhenInitialized(playWithEffects, "collectible_miss", collectibleMissEffects);
		}

		private void playWhammy()
		{
			callWhenInitialized(playWithEffects, "whammy", whammyEffects);
		}

		private void playWhammyMiss()
		{
			callWhenInitialized(playWithEffects, "whammy_miss", whammyMissEffects);
		}
		
		/// <summary>
		/// Runs immediately instead of through callWhenInitialized, so the view must already be
		/// initialized.
		/// </summary>
		public void playButtonIntro(bool doHandAnim = false)
		{
			element.stopCurrentDisplayState();

			_animCompleteSignal.RemoveAllListeners();
			
			_animating = true;
			_idle = false;
			element.playDisplayState("button", null);

			if (doHandAnim == true)
			{
				animPointerHand.playDisplayState("spin", onPlayStateAnimationComplete);
			}
			else
			{
				animPointerHand.visible = false;
				// Without the hand, completion is signalled at once and _animating clears.
				// Listeners were just removed, so the dispatch reaches none.
				onPlayStateAnimationComplete(animPointerHand);
			}
		}
		
		public string awardType
		{
			set { _awardType = value; }
		}
		
		public bool selected
		{
			get { return _selected; }
			set { _selected = value; }
		}
		
		public bool whammy
		{
			get { return _whammy; }
			set { _whammy = value; }
		}
		
		private void onPlayStateAnimationComplete(IDisplayElement element)
		{
			_animating = false;
			_animCompleteSignal.Dispatch();
		}
		
		public void playAnimation(EventCallback callback = null)
		{
			element.stopCurrentDisplayState();

			_animCompleteSignal.RemoveAllListeners();
			_currentAnims.Clear();

			button.element.visible = false;

			if (callback != null)
			{
				currentEventCallback = callback;

				_animCompleteSignal.AddOnce(onAnimCompleteSignalDispatched);
			}
			else
			{
				// With no callback the signal is dispatched right away, before any effect starts;
				// since listeners were removed above, nothing runs.
				_animCompleteSignal.Dispatch();
			}
			
			// Whammy takes precedence over award type. Example: whammy false, selected true,
			// awardType "diamonds" plays diamonds_win on the cloud and on diamondsWinEffects, plus
			// the diamonds_drop sound.
			if (_whammy == true)
			{
				if (_selected == true)
				{
					playWhammy();
					playSFX("whammy", "raining_money_bonus");
				}
				else
				{
					playWhammyMiss();
				}
			}
			else
			{
				switch (_awardType)
				{
					case "coins":
						if (_selected == true)
						{
							playWinCoins();
							playSFX("coins_rain", "raining_money_bonus");
							playSFX("coins_drop", "raining_money_bonus");
						}
						else
						{
							playMissCoins();
						}
						break;
						
					case "diamonds":
						if (_selected == true)
						{
							playWinDiamonds();
							playSFX("diamonds_drop", "raining_money_bonus");
						}
						else
						{
							playMissDiamonds();
						}
						break;
					// Any other type, including the empty string left by reset, uses the
					// collectible animations.
					default:
						if (_selected == true)
						{
							playWinCollectibles();
							playSFX("chancepack_drop", "raining_money_bonus");
						}
						else
						{
							playMissCollectibles();
						}
						break;
				}
			}
		}
		
		public bool animating
		{
			get { return _animating; }
		}
		
		public bool idle
		{
			get { return _idle; }
		}
	}
}
