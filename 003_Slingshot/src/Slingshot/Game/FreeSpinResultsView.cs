/*
 * Shows the end-of-free-spins summary: it counts up the coins won and the spins awarded, then
 * plays an outro and closes. setup must run first, because it stores both totals and the panel
 * asset reference that the element binding reads. onInitialize then prepares the "intro" and
 * "outro" display states, zeroes both meters and takes the top HUD from the view manager.
 * transitionIn plays a sound and the intro while both meters roll to their totals over one second.
 * transitionOut defers the outro through a TimerPlus alarm, and when the outro finishes it invokes
 * the stored callback, closes the dialog and re-enables the HUD buttons.
 */
using System;
using UnityEngine;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class FreeSpinResultsView : TransitionDialogView, IViewBlocksAndroidBackButton
	{
		public Slingshot.Assets.IAssetReference summaryPanelRef;
		private double _coinsEarned;
		private uint _spinsEarned;
		private System.Action<IDisplayElement> _introCallback;
		private System.Action<IDisplayElement> _outroCallback;
		private TopHUDView _topHUDView;

		[Asset(reference = "summaryPanelRef")]
		public override DisplayElement element
		{
			get{ return _element; }
			set{ _element = value; }
		}

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "labelCoinAmt")]
		public CoinTextMeterView labelCoinAmt;

		[Asset(parent = Asset.PARENT_ELEMENT, name = "labelSpinAmt")]
		public TextMeterView labelSpinAmt;

		[Asset(parent = Asset.PARENT_ELEMENT, name = "labelSubTitle")]
		public TextView labelSubTitle;

		public FreeSpinResultsView() : base()
		{

		}

		public void setup(string bonusPanelsPack, double earnedCoins, uint freeSpinsAwarded)
		{
			summaryPanelRef = new Torlador.Assets.AssetReference(bonusPanelsPack, "PositionFreespinsResults", bonusPanelsPack);
			_coinsEarned = earnedCoins;
			_spinsEarned = freeSpinsAwarded;
			base.setup("FreeSpinResultsView");
		}

		override protected void onInitialize()
		{
			base.onInitialize();

			element.setUpDisplayState("intro");
			element.setUpDisplayState("outro");

			// Both meters start at zero so that the setNextValue calls in transitionIn roll up
			// from nothing instead of jumping straight to the totals.
			labelCoinAmt.currentValue = 0;
			labelSpinAmt.currentValue = 0;
            _topHUDView = _mainViewManager.topHUDView;
		}

		private void onIntroComplete(IDisplayElement element)
		{
            _introCallback(null);
        }

		override public void transitionIn(System.Action<IDisplayElement> callback)
		{
			float duration = 1.0f;
			_introCallback = callback;

			playSFX("freespin_bonus_summary", "reel");

			element.playDisplayState("intro", onIntroComplete);

			labelCoinAmt.forceTrailingZeros (false);
			labelCoinAmt.setNextValue(_coinsEarned, duration);
			labelSpinAmt.setNextValue(_spinsEarned, duration);
		}

		public override void transitionOut(Action<IDisplayElement> callback)
		{
			_outroCallback = callback;
			TimerPlus.startAlarm(100.0f, playOutro);
		}

		private void playOutro()
		{
			element.playDisplayState("outro", onOutroComplete);
		}

		private void onOutroComplete(IDisplayElement element)
		{
			if (_outroCallback != null)
			{
				_outroCallback(null);
			}
			// The callback is cleared after its single use so that a stale one cannot fire on a
			// later outro.
			_outroCallback = null;
			close();
		}

		public override void close()
		{
			base.close();
            // All four HUD button groups are switched back on when the dialog closes, unless the
            // HUD's controls are locked, in which case setButtonState ignores the call.
            _topHUDView.setButtonState(true, true, true, true);
		}
	}
}
