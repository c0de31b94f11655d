/*
 * Drives the global top HUD: the currency balance meters; the buttons for adding currency,
 * options, lobby, safe, collections and collectibles; and the sale labels and attract animations.
 * setupTopHudView hides the element. onInitialize then wires each button to its click event name
 * and starts with the sale labels, collections button and safe button off. Enabling goes through
 * setButtonState, which does nothing while lockHUDControlsState is set, and callers can push the
 * current enabled flags onto _topHUDButtonStateStack and pop them back later. When mSafeModel is
 * not ready yet, enabling the safe button waits on its initializedSignal.
 */
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;

namespace Slingshot.Game
{
	public class TopHUDView : MediatedUIView
	{
		public const string NAME = "global_HUD";
		public const string PRIMARY_CURRENCY_ADD_BUTTON_HIT = "TopHUDView_AddPrimaryCurrency";
		public const string SECONDARY_CURRENCY_ADD_BUTTON_HIT = "TopHUDView_AddSecondaryCurrency";
		public const string OPTIONS_BUTTON_HIT = "TopHUDView_optionsButtonHit";
		public const string COLLECTIONS_BUTTON_HIT = "TopHUDView_collectionsButtonHit";
		public const string COLLECTIBLES_BUTTON_HIT = "TopHUDView_collectiblesButtonHit";
		public const string COLLECTIBLES_BUTTON_HIT_EVENT = "TopHUDView_collectiblesButtonHitEvent";
		public const string COLLECTIBLES_ATTRACT_BUTTON_HIT = "TopHUDView_collectiblesAttractButtonHit";
		public const string SALES_DATA_UPDATED = "TopHUDView_sales_updated";
		public const string COLLECTIBLES_BUTTON_ENABLE = "TopHUDView_collectiblesButtonEnable";
		public const string LOBBY_BUTTON_HIT = "TopHUDView_lobbyButtonHit";
		public const string MSAFE_BUTTON_HIT = "TopHUDView_safeButtonHit";

		/// <summary>
		/// Created in onTopHUDViewReady from collectionButtonContainer, so it is null before
		/// initialization; enableCollectionsBtn checks for that, while Dispose expects it to exist.
		/// </summary>
		private CollectionsHudButtonView _collectionsHudButton;
		private CoinTextMeterView _playerCoinBalanceText;
		private TextMeterView _playerDiamondBalanceText;

		/// <summary>
		/// This asset is optional; when it is absent, the chance pack getter returns "0" and the
		/// setter does nothing.
		/// </summary>
		[Asset(parent = Asset.PARENT_ELEMENT, name = "txtChancePacks", optional = "true")]
		public TextView _collectiblesChancePackCount;

		/// <summary>
		/// While this is true, setButtonState ignores every call, so the disabled state set at lock
		/// time holds until restoreButtonStateAndUnlockControls clears the flag.
		/// </summary>
		private bool lockHUDControlsState = false;

		/// <summary>
		/// Last in, first out: saveButtonStates and saveButtonStateAndSetEnabled push entries, and
		/// restoreButtonState pops the newest one.
		/// </summary>
		private BetterList<TopHUDButtonState> _topHUDButtonStateStack = new BetterList<TopHUDButtonState>();

		public TopHUDView() : base()
		{
		}

		[Asset(library = "globalHud", name = NAME, pack = "globalHud")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

        [Asset(parent = Asset.PARENT_ELEMENT, name = "txt_Currency_Primary")]
        public CoinTextMeterView playerCoinBalanceText
        {
			get { return _playerCoinBalanceText; }
			set 
			{ 
				_playerCoinBalanceText = value;
			}
		}

		[Asset(parent = Asset.PARENT_ELEMENT, name = "txt_Currency_Secondary")]
		public TextMeterView playerDiamondBalanceText
		{
			get { return _playerDiamondBalanceText; }
			set 
			{ 
				_playerDiamondBalanceText = value;
			}
		}

		[Asset(parent = Asset.PARENT_ELEMENT, name = "component_HUD_Currency1")]
        public DisplayElement coinsImage { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "component_HUD_Currency2")]
        public DisplayElement diamondsImage { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "btn_add")]
		public UIButton addPrimaryCurrencyBtn { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "btn_addPremium")]
		public UIButton addSecondaryCurrencyBtn { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "btn_close")]
		public UIButton optionsBtn { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "collectionsButton")]
		public IDisplayElement collectionButtonContainer { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "componentCoinFloat")]
		public IDisplayElement componentMeterCoin { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "collectiblesButton", optional="true")]
		public UIButton collectiblesBtn { get; set; }

        [Asset(parent = Asset.PARENT_ELEMENT, name = "collectiblesAttract", optional = "true")]
        public UIButton collectiblesAttract { get; set; }


        [Asset(parent = Asset.PARENT_ELEMENT, name = "salelabel", optional = "true")]
		public IDisplayElement saleLabelCoins { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "salelabelPremium", optional = "true")]
		public IDisplayElement saleLabelDiamonds { get; set; }

        [Asset(parent = Asset.PARENT_ELEMENT, name = "anim_Glow")]
        public DisplayElement anim_glow { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "btn_Lobby")]
		public UIButton btnGoToLobby { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "MslotLogo")]
		public DisplayElement slotsLogo { get; set; }

		[Inject]
		public MSafeModel mSafeModel { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "SafeButton")]
		public UIButton mSafeBtn { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "SafeCoinAnimation")]
		public DisplayElement msafeCoinAnimation { get; set; }

		[Asset(parent = Asset.PARENT_ELEMENT, name = "MsafeToaster")]
		public DisplayElement msafeToaster { get; set; }

		[Asset(parent = "msafeToaster", name = "labelAmount")]
		public TextMeterView msafeToasterLabel { get; set; }


		public double playerCoinBalance
        {
            set
            {
				// setNextValue rolls the meter to the new value, and making the meter visible
				// undoes the hiding done when the HUD was readied.
				if(playerCoinBalanceText != null)
				{
					playerCoinBalanceText.setNextValue(value);
                	playerCoinBalanceText.visible = true;
				}
            }
        }

		/// <summary>
		/// Works the same way as playerCoinBalance, but for the secondary currency meter.
		/// </summary>
		public float playerDiamondBalance
		{
			set
			{
				if(playerDiamondBalanceText != null)
				{
					playerDiamondBalanceText.setNextValue(value);
					playerDiamondBalanceText.visible = true;
				}
			}
		}

		public void setupTopHudView(string name=null, bool isInteractive=false)
		{
			base.setup(name, isInteractive);
			// The element is hidden straight after setup, and this class never shows it again
			// itself.
			element.visible = false;
		}

		void onTopHUDViewReady()
		{
			//hiding the elements here looks like avoid the defaults being showing up on start
            playerCoinBalanceText.visible = false;
            playerCoinBalanceText.rollingSpeed = 30;
            playerDiamondBalanceText.visible = false;
            playerDiamondBalanceText.rollingSpeed = 30;

			// The collections view must exist before enableCollectionsBtn(false) runs at the end
			// of this method, or that call would skip it.
			_collectionsHudButton = DisplayElementUtils.createViewFromElement<CollectionsHudButtonView>(collectionButtonContainer);
			_collectionsHudButton.setupCollectionsHudBtnView(componentMeterCoin, collectionButtonContainer.name, true);

			// Each button raises its event name constant when clicked; the optional collectibles
			// controls below are wired only when they are present.
			addPrimaryCurrencyBtn.setClickEvent(PRIMARY_CURRENCY_ADD_BUTTON_HIT); 
			addSecondaryCurrencyBtn.setClickEvent(SECONDARY_CURRENCY_ADD_BUTTON_HIT);
			mSafeBtn.setClickEvent(MSAFE_BUTTON_HIT);
			optionsBtn.setClickEvent(OPTIONS_BUTTON_HIT);
			btnGoToLobby.setClickEvent(LOBBY_BUTTON_HIT);

			if (_collectiblesChancePackCount != null) {
				_collectiblesChancePackCount.setSingleLine (true);
				_collectiblesChancePackCount.setVAlign (TextAnchor.MiddleCenter);
			}

			if(collectiblesBtn != null)
			{
				collectiblesBtn.setClickEvent(COLLECTIBLES_BUTTON_HIT);
			}

			if(collectiblesAttract != null)
			{
                // The attract button is prepared here but stays hidden until
                // playCollectiblesAttract shows it.
                collectiblesAttract.element.setUpDisplayState("idle");
                collectiblesAttract.element.visible = false;
				collectiblesAttract.setClickEvent(COLLECTIBLES_ATTRACT_BUTTON_HIT);
				collectiblesAttract.setInteractive(true);
			}

			((DisplayElement)saleLabelCoins).SetBlocksRaycast(false);
			((DisplayElement)saleLabelCoins).SetInteractability (false);
			((DisplayElement)saleLabelDiamonds).SetBlocksRaycast(false);
			((DisplayElement)saleLabelDiamonds).SetInteractability (false);
            
			// The glow and the safe toaster neither block raycasts nor take input, so taps over
			// them reach the buttons underneath.
			anim_glow.SetInteractability(false);
			anim_glow.SetBlocksRaycast (false);
			anim_glow.playDisplayState("idle");
			msafeToaster.SetInteractability (false);
			msafeToaster.SetBlocksRaycast (false);
			msafeToaster.playDisplayState ("default");

			// The toaster label gets a drop shadow offset 4 units right and 4 units down.
			Shadow textShadow = msafeToasterLabel.gameObject.AddComponent<Shadow>();
			textShadow.effectDistance = new Vector2 (4f, -4f);
			msafeToasterLabel.prefix = "@";
			msafeToasterLabel.visible = false;

			// In the starting state the sale labels are hidden and the collections and safe
			// buttons are disabled; the other buttons keep their enabled flags until
			// setButtonState runs.
			enableSaleCoinsLabel(false);
			enableSaleDiamondsLabel(false);
			enableCollectionsBtn(false);
			enableMSafeBtn (false);
		}

		public void stopRollingMeters()
		{
			// Cancels any roll in progress on both meters.
			playerCoinBalanceText.cancelAnimation();
			playerDiamondBalanceText.cancelAnimation();
		}

		override protected void onInitialize()
		{
			base.onInitialize();
			onTopHUDViewReady();
		}

		/// <summary>
		/// One flag can drive several controls: optionsAndCollect sets the options, collections and
		/// lobby buttons, and store sets both add-currency buttons. For example,
		/// setButtonState(false, true, false, false) leaves only the two add buttons enabled.
		/// </summary>
		public void setButtonState(bool optionsAndCollect, bool store, bool collectibles, bool mSafe)
		{
			if (!lockHUDControlsState) 
			{
				enableOptionsMenu (optionsAndCollect);
				enableAddCoinsBtn (store);
				enableAddDiamondsBtn (store);
				enableCollectiblesBtn (collectibles);
				enableCollectionsBtn (optionsAndCollect);
				enableLobbyBtn (optionsAndCollect);
				enableMSafeBtn(mSafe);
			}
		}

		private void enableOptionsMenu(bool enabled)
		{
			if (optionsBtn != null) {
				optionsBtn.enabled = enabled;
			}
		}

		private void enableCollectiblesBtn(bool enabled)
		{
			if (collectiblesBtn != null) {
				collectiblesBtn.enabled = enabled;
			}
		}

		private void enableAddCoinsBtn(bool enabled)
		{
			if(addPrimaryCurrencyBtn != null)	
			{
				addPrimaryCurrencyBtn.enabled = enabled;
			}
		}

		private void enableAddDiamondsBtn(bool enabled)
		{
			if(addSecondaryCurrencyBtn != null)	
			{
				addSecondaryCurrencyBtn.enabled = enabled;
			}
		}

		private void enableMSafeBtn(bool enabled)	
		{
			// Dropping any pending listener first makes each call replace the earlier request, so
			// a call with false cancels a deferred enable.
			mSafeModel.initializedSignal.RemoveListener (enableMSafeBtnOnModelInitialized);
			if (mSafeBtn != null && mSafeModel.isInitialized)
				mSafeBtn.enabled = enabled;
			else if (!mSafeModel.isInitialized) 
			{
				// If the model is not ready, the button stays disabled for now, and when enabling
				// was asked for, one listener enables it once the model signals it is initialized;
				// setButtonState(..., true) before initialization leaves the button off until that
				// signal fires.
				mSafeBtn.enabled = false;
				if(enabled)
					mSafeModel.initializedSignal.AddOnce (enableMSafeBtnOnModelInitialized);
			}
		}

		void enableMSafeBtnOnModelInitialized()
		{
			// Then runs enableMSafeBtn again with true, which now takes the initialized branch.
			mSafeModel.initializedSignal.RemoveListener (enableMSafeBtnOnModelInitialized);
			enableMSafeBtn (true);
		}

		private void enableCollectionsBtn(bool enabled)
		{
			if(_collectionsHudButton != null)
			{
				// The view's own flag and its component's enabled state both follow the same
				// value.
				_collectionsHudButton.collectionsButtonEnabled = enabled;
				_collectionsHudButton.enabled = enabled;
			}
		}


		public void enableSaleCoinsLabel(bool visible)
		{
			if (saleLabelCoins != null) 
			{
				saleLabelCoins.visible = visible;
			}
		}

		public void enableSaleDiamondsLabel(bool visible)
		{
			if (saleLabelDiamonds != null) 
			{
				saleLabelDiamonds.visible = visible;
			}
		}

        public CollectionsHudButtonView collectionsHudButton
        {
            get { return _collectionsHudButton; }
        }
        
		public override void Dispose(bool calledFromOnDestroy=false)
		{
			// The child collections view is disposed first unless it already was, and the saved
			// button states are dropped before the base disposal.
			if(!_collectionsHudButton.isDisposed)
			{
				_collectionsHudButton.Dispose(calledFromOnDestroy);
			}
			_topHUDButtonStateStack.Clear();
			base.Dispose(calledFromOnDestroy);
		}

		public string collectiblesChancePackCount
		{
			get
			{
				if (_collectiblesChancePackCount != null) {
					return _collectiblesChancePackCount.text;
				}
				return "0";
			}
			set
			{
				if (_collectiblesChancePackCount != null) {
					_collectiblesChancePackCount.text = value;
				}
			}
		}

        public void playCollectiblesAttract()
        {	
            if (collectiblesAttract != null)
            {
				collectiblesAttract.element.visible = true;
				// Showing the attract animation also makes the collectibles button visible.
				collectiblesBtn.element.visible = true;
				collectiblesAttract.element.playDisplayState("idle");
            }
        }

        public void stopCollectiblesAttract()
        {
            if (collectiblesAttract != null)
            {
                collectiblesAttract.element.stopCurrentDisplayState();
                collectiblesAttract.element.visible = false;
            }
        }


        public void saveButtonStateAndSetEnabled(bool optionsAndCollect, bool store, bool collectibles, bool mSafe)
		{
			// The snapshot records only four buttons. On restore, optionsBtn's flag drives the
			// options, collections and lobby buttons, and addPrimaryCurrencyBtn's flag drives both
			// add buttons, so controls that were set apart from those are brought back in line
			// with them.
			TopHUDButtonState buttonState = new TopHUDButtonState
			(
				optionsBtn.enabled,
				addPrimaryCurrencyBtn.enabled,
				collectiblesBtn.enabled,
				mSafeBtn.enabled
			);
			_topHUDButtonStateStack.Add(buttonState);
			setButtonState(optionsAndCollect, store, collectibles, mSafe);
		}

		public void restoreButtonState()
		{
			// Restoring with an empty stack does nothing, and because the restore goes through
			// setButtonState, it also has no effect while the controls are locked.
			if (_topHUDButtonStateStack.size > 0) 
			{
				// The most recently saved entry is taken and removed, and then it is applied through
				// setButtonState.
				TopHUDButtonState buttonState = _topHUDButtonStateStack[_topHUDButtonStateStack.size - 1];
				_topHUDButtonStateStack.RemoveAt (_topHUDButtonStateStack.size - 1);
				setButtonState (buttonState.optionsAndCollectBtnState, buttonState.storeBtnState, buttonState.collectiblesBtnState, buttonState.mSafeBtnState);
			}
		}

		public void saveButtonStates()
		{
			TopHUDButtonState buttonState = new TopHUDButtonState
			(
				optionsBtn.enabled,
				addPrimaryCurrencyBtn.enabled,
				collectiblesBtn.enabled,
				mSafeBtn.enabled
				);
			_topHUDButtonStateStack.Add(buttonState);
		}

		public void saveButtonStateSetDisabledAndLockControls()
		{
			// The order matters: the buttons are disabled before the lock is set, because
			// setButtonState would otherwise ignore the disable.
			saveButtonStates ();
			setButtonState (false, false, false, false);
			lockHUDControlsState = true;
		}

		public void restoreButtonStateAndUnlockControls()
		{
			// The lock is cleared before restoring; otherwise setButtonState would ignore the
			// restore and the stack entry would be used up with no effect.
			lockHUDControlsState = false;
			restoreButtonState ();
		}

		public void setBtnStatesInLobby()
		{
			// In the lobby the lobby button is hidden and the logo is shown, and
			// setBtnStatesInSlot reverses both; this visibility is separate from the enabled flags
			// set by setButtonState.
			makeLobbyBtnVisible (false);
			makeMslotsLabelVisible (true);
		}

		public void setBtnStatesInSlot()
		{
			makeLobbyBtnVisible (true);
			makeMslotsLabelVisible (false);
		}

		private void enableLobbyBtn(bool enabled)
		{
			if(btnGoToLobby != null)	
			{
				btnGoToLobby.enabled = enabled;
			}
		}

		private void makeLobbyBtnVisible(bool visible)
		{
			if (btnGoToLobby != null) 
			{
				btnGoToLobby.element.visible = visible;
			}
		}

		private void makeMslotsLabelVisible(bool visible)
		{
			if (slotsLogo != null) 
			{
				slotsLogo.visible = visible;
			}
		}
	}
}
