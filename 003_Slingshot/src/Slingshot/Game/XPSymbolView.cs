/*
 * A reel symbol that shows an XP award. Initialization binds optional text children as a counting
 * label and an amount text, and prepares the floating XP display state. animateSymbol counts the
 * label up to the stored value and plays the landing animation or tween and a sound. When the
 * animation completes, or the tween completes on a symbol without an animation layer,
 * showFloatingText shows "+<amount>" with any booster badge. Setting boosterValue above 1 creates
 * or updates that badge, and 1 or less removes it.
 */
using Slingshot.Core;
using Slingshot.Display;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
	public class XPSymbolView : SymbolBasicView
	{
		public TextMeterView xpLabel;
		public TextView xpAmount;
		private uint _xpValue;
		private uint _boosterValue;
		private ReelXpMultiplierView _boosterMultiplierReelView;
		
		/// <summary>
		/// Applied once when the booster badge is created: y is reduced by 30 and x increased by
		/// 10.
		/// </summary>
		private float _offsetX = 10; 
		private float _offsetY = 30;
		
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
		
		[Asset(parent = "element", name = "animation", optional = "true")]
		public IAnimatedDisplayElement animatedLayer
		{
			get;
			set;
		}
		
		[Asset(parent = "element", name = "tweenable", optional = "true")]
		public IDisplayElement tweenableLayer
		{
			get;
			set;
		}

		[Asset(parent = "element", name = "componentXPFloat", optional = "true")]
		public IDisplayElement xpAnim
		{
			get;
			set;
		}
		
		public override void setupSymbolView(string symbolLibrary, string symbolId, bool shouldPreserveAspect = true)
		{
			base.setupSymbolView(symbolLibrary, symbolId, shouldPreserveAspect);
		}
		
		/// <summary>
		/// Write-only; it must be set before animateSymbol and showFloatingText read it.
		/// </summary>
		public uint xpValue
		{
			set
			{
				_xpValue = value;
			}
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();
			
			//create the text label
			ITextDisplayElement textElement = element.getChildElementByName("text", true) as ITextDisplayElement;
			if (textElement != null)
			{
				xpLabel = DisplayElementUtils.createViewFromElement<TextMeterView>(textElement, null);
				xpLabel.setup();
				// Starting at 0 makes the count in animateSymbol run up from zero.
				xpLabel.currentValue = 0;
			}
			
			ITextDisplayElement textElement2 = element.getChildElementByName("txtXPAmt", true) as ITextDisplayElement;
			if (textElement2 != null)
			{
				xpAmount = DisplayElementUtils.createViewFromElement<TextMeterView>(textElement2, null);
				xpAmount.setup();
				xpAmount.setSingleLine(true);
				// Starts as "0" on a single line; showFloatingText later replaces the text.
				xpAmount.text = "0";
				xpAmount.textLocalizationEnabled = false;
			}
			if(xpAnim != null){
				// Prepared here so showFloatingText can play it later.
				xpAnim.setUpDisplayState( "anim" );
			}

		}
		
		protected override string getSymbolName()
		{
			return _symbolId;
		}
		
		public void animateSymbol()
		{
			if (xpAnim != null){
				// Hidden until showFloatingText makes it visible.
				xpAnim.visible = false;
			}
			if (xpLabel != null)
			{
				xpLabel.setSingleLine(true);
				// Counts from the current value up to _xpValue with a duration of 0.2.
				xpLabel.setNextValue(_xpValue, 0.2);
			}
			
			if (animatedLayer != null)
			{
				// Removed again in onAnimationComplete, so the floating text comes once per
				// landing.
				animatedLayer.signalAnimationCompleted.AddListener(onAnimationComplete);
				animatedLayer.startAnimation("landing", 0, null, 1f);
			}
			if (tweenableLayer != null)
			{
				tweenableLayer.playDisplayState("landing", onTweenComplete, 1, 2f);
			}
			playSFX("xp_win", "reel", 0);
		}
		
		public void showFloatingText()
		{
			if (xpAnim != null){
				// Writes xpAmount whenever xpAnim exists, so a symbol with the floating element is
				// expected to also have a "txtXPAmt" text child.
				xpAmount.text = "+" + TextLocalizer.current.getTextForNumber(_xpValue);
				xpAnim.visible = true;
				xpAnim.playDisplayState( "anim", null, 1, 1f);
				if(_boosterMultiplierReelView != null){
					_boosterMultiplierReelView.playFloatingAnim();
				}
			}
		}
		
		protected void onTweenComplete(IDisplayElement element)
		{
			// With an animation layer, onAnimationComplete shows the text instead, so it appears
			// once rather than twice.
			if (animatedLayer == null)
			{
				//this is done from an animation event in FLASH, but a non-animated symbol won't have it, so we do it here
				showFloatingText();
			}
		}
		
		protected void onAnimationComplete(IAnimatedDisplayElement element)
		{
			showFloatingText();
			if (animatedLayer != null)
			{
				animatedLayer.signalAnimationCompleted.RemoveListener(onAnimationComplete);
				animatedLayer.startAnimation("idle", 0, null, 1f);
			}
		}
		
		public uint boosterValue
		{
			set
			{
				_boosterValue = value;
				// Example: setting 3 creates the badge showing 3, a later 2 only updates it, and 1
				// removes it.
				if( _boosterValue > 1) {
					if (_boosterMultiplierReelView == null){
						_boosterMultiplierReelView = DisplayElementUtils.createView<ReelXpMultiplierView>("emptyView", null, null, null );
						_boosterMultiplierReelView.setUpReelXpMultiplierView();
						_boosterMultiplierReelView.element.y -= _offsetY;
						_boosterMultiplierReelView.element.x += _offsetX;
						addChildView(_boosterMultiplierReelView, -1, true);
					}
					_boosterMultiplierReelView.multiplierValue = _boosterValue;
				} else if(_boosterValue <= 1 && _boosterMultiplierReelView != null) {
					removeChildView(_boosterMultiplierReelView, true);
					_boosterMultiplierReelView = null;
				}
			}
			
			
		}


		/// <summary>
		/// Disposes the child views this symbol created, unless they are already disposed, before
		/// base disposal.
		/// </summary>
		public override void Dispose (bool calledFromOnDestroy = false)
		{
			if( (xpLabel != null) && !xpLabel.isDisposed) {
				xpLabel.Dispose(calledFromOnDestroy);
			}
			if( (xpAmount != null) && !xpAmount.isDisposed) {
				xpAmount.Dispose(calledFromOnDestroy);
			}
			if( (_boosterMultiplierReelView != null) && !_boosterMultiplierReelView.isDisposed) {
				_boosterMultiplierReelView.Dispose(calledFromOnDestroy);
			}
			base.Dispose (calledFromOnDestroy);
		}
	}
}
