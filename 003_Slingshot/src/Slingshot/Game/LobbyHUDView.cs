/*
 * Lobby HUD screen layer made of a right-side list of social buttons, an XP bar with a tap-to-show
 * tooltip, and a scrolling promotional ticker. onInitialize hides the optional buttons and the
 * tooltip, then signals that the layer was created. The mediator later drives it through the
 * enable/disable methods, setPlayerXpProgress and initPromoTextScroll. The ticker is a
 * self-chaining loop: animateNextPromoText shows the next message and tweens it left across a
 * width computed by setDimensionOfScrollText. On completion it calls itself again, stopping after
 * disposal or outside the server time window. Dispose kills the running tweens and drops the
 * message lists.
 */
#define SBLOG_ERROR
using System.Linq;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using calvetra.cascade.proto.lobbyv2;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using Lanmefen.Logging;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class LobbyHUDView : MediatedScreenLayerView
	{
		public const string LOBBY_ID = "lobby_hud";
		public static string EVENT_FACEBOOK_CLICK = "LobbyHudView_FACEBOOK_CLICK";
		public static string EVENT_GOOGLE_CLICK = "LobbyHudView_GOOGLE_CLICK";
		public static string EVENT_GOOGLE_ACHIEVEMENTS_CLICK = "LobbyHudView_GOOGLE_ACHIEVEMENTS_CLICK";
		public static string EVENT_GOOGLE_QUESTS_CLICK = "LobbyHudView_GOOGLE_QUESTS_CLICK";
		
		public static string ON_XP_BAR_CLICK = "LobbyHudView_XP_BAR_CLICK";
		public static string EVENT_SALE_CHECK = "LobbyHudView_SALE_CHECK";

		/// <summary>
		/// Assigned in setupScreen before base setup; the element property's Asset attribute names
		/// it, so the HUD content loads from this reference.
		/// </summary>
		public IAssetReference contentRef;

		[Asset(reference="contentRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent="element", name="layoutMenu")]
		public UIListView layoutMenu{ get; set;}

		[Asset(parent="element", name="txt_XPLevel")]
		public TextView playerXPText { get; set; }

		[Asset(parent="element", name="componentMeterXP")]
		public UIProgressMeter playerXPMeter { get; set; }

		[Asset(parent="element", name="meter")]
		public Slingshot.Display.View xpMeter { get; set; }

		[Asset(parent="element", name="txt_XPLevelAmt")]
		public TextView playerXPAmountText { get; set; }

		[Asset(parent="element", name="Position_XPTooltip")]
		public Slingshot.Display.View xpToolTipView;

		[Asset(parent="element", name="txtNextLevel")]
		public TextView playerNextLevelXPAmountText { get; set; }

		[Asset(parent="element", name="btn_XP")]
		public UIButton xpBarButton;

		/// <summary>
		/// These four buttons come from the asset library rather than from element children, and
		/// the enable methods add them to layoutMenu on demand.
		/// </summary>
		[Asset(library="lobbyHud_V2",name="_Buttons_BtnFacebook", pack="lobbyHud_V2")]
		public UIButton btnFacebook { get; set; }

		[Asset(library="lobbyHud_V2",name="_Buttons_BtnGoogle", pack="lobbyHud_V2")]
		public UIButton btnGoogle { get; set; }
		
		[Asset(library="lobbyHud_V2",name="_Buttons_BtnAchievements", pack="lobbyHud_V2")]
		public UIButton btnAchievements { get; set; }
		
		[Asset(library="lobbyHud_V2",name="_Buttons_BtnQuests", pack="lobbyHud_V2")]
		public UIButton btnQuests { get; set; }

		[Asset(parent="element", name="labelTicker")]
		public TextView promotionalTextElement { get; set; }

		/// <summary>
		/// Only its element position and width are read here, as the left bound of the ticker area.
		/// </summary>
		[Asset(parent="element", name="containerBetControlsLeft")]
		public UIButton hudLeft_ProgressBar;

		[Asset(parent="element", name="componentRightNav")]
		public UIButton hudRight_SocialBar;

		[Asset(parent="element", name="_Components_ComponentTicker")]
		public DisplayElement promoTextParent { get; set; }
		
		private RectTransform promoRectTransform;
		/// <summary>
		/// Each message starts at this point, shifted right by half its preferred text width.
		/// </summary>
		private Vector2 promoStartPt = Vector2.zero;
		private float promoSpaceWidth;
		/// <summary>
		/// Index of the shown message. It is set to Count-1 before a (re)start so the first
		/// increment wraps to 0: with 3 messages, 2 becomes 3, which is at least 3, so it becomes
		/// 0.
		/// </summary>
		private int promoCounter = 0;
		/// <summary>
		/// Duration of one message's scroll tween, taken from config.delay.
		/// </summary>
		private float promoTextScrollDelay;
		private List<ScrollableMessage> promoScrollableMessage;
		private List<KeyValues> promoProperties;

		private DateTime _startTime;
		private DateTime _endTime;
		private bool _useStartAndEndTime = false;

		private Sequence _tweenSequence;
		/// <summary>
		/// The first initPromoTextScroll measures and starts the ticker; later calls restart it
		/// only when content or the time window changed.
		/// </summary>
		private bool promoIsInitialized = false;
		public bool toolTipVisibility = false;
		private const float TOOL_TIP_HIDE_DELAY_MS = 5000f;
		
		private uint _playerLevel;
		
		public uint playerXpLevel
		{
			set 
			{ 
				_playerLevel = value;
				playerXPText.text = _playerLevel.ToString();
			}
		}
	
		public override void setupScreen (IScreenNavigationPath path, string name = null, bool isInteractive = false)
		{
			contentRef = new AssetReference("lobbyHud_V2","ScreenLobbyHud","lobbyHud_V2");
			base.setupScreen (path, LOBBY_ID, isInteractive);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// The list is pivoted at its right-middle point with x 0, so its position is measured
			// from its right edge.
			layoutMenu.setEntriesPivot(new Vector2(1f, 0.5f));
			layoutMenu.gameObject.GetComponent<RectTransform>().pivot = new Vector2(1f, 0.5f);
			layoutMenu.element.x = 0f;
			
			layoutMenu.setSpacing (0.2f);
			
			btnGoogle.hide ();
			btnFacebook.hide ();
			btnAchievements.hide ();
			btnQuests.hide ();

			promoScrollableMessage = new List<ScrollableMessage>();
			promotionalTextElement.hide();
			promotionalTextElement.gameObject.GetComponent<RectTransform>().pivot = new Vector2(0f, 0.5f);
			
			// hide the xp amount next to the level badge
			playerNextLevelXPAmountText.visible = false;
			playerXPAmountText.visible = false;
			
			// Prepares the intro and outro states that showToolTip and hideToolTip play.
			xpToolTipView.element.setUpDisplayState("intro");
			xpToolTipView.element.setUpDisplayState ("outro");
			xpToolTipView.element.visible = false;

			xpBarButton.setClickEvent(ON_XP_BAR_CLICK);

			// Dispatched last, so listeners see every optional button hidden and the tooltip
			// prepared.
			screenLayerCreatedSignal.Dispatch();
		}

		public void showToolTip()
		{
			if(xpToolTipView != null && xpToolTipView.element != null)
			{
				xpToolTipView.element.visible = true;	
				// The flag and amount texts switch on only when the intro finishes. hideToolTip
				// returns early until then, and the auto-hide alarm is scheduled from this point.
				xpToolTipView.element.playDisplayState("intro", (element) => 
					{
						if(playerNextLevelXPAmountText != null)
							playerNextLevelXPAmountText.visible = true;
						if(playerXPAmountText != null)
							playerXPAmountText.visible = true;
						
						toolTipVisibility = true;
						TimerPlus.startAlarm(TOOL_TIP_HIDE_DELAY_MS,hideToolTip);
					});
			}
		}
		
		public void hideToolTip()
		{
			if(!toolTipVisibility)
				return;

			if(playerNextLevelXPAmountText != null)
				playerNextLevelXPAmountText.visible = false;
			if(playerXPAmountText != null)
				playerXPAmountText.visible = false;
			if(xpToolTipView != null && xpToolTipView.element != null)
				xpToolTipView.element.playDisplayState("outro", (element) => {
					// The flag clears only when the outro ends, so the tooltip counts as visible
					// throughout the outro.
					toolTipVisibility = false;
					if(xpToolTipView != null && xpToolTipView.element != null)
						xpToolTipView.element.visible = false;
				});
		}

		public override void Update()
		{
			// While the tooltip is up, any primary mouse or touch press anywhere hides it.
			if(Input.GetMouseButtonDown(0) && toolTipVisibility)
				hideToolTip();			
		}

		public void initPromoTextScroll(ScrollableMessageContainerConfig config)
		{
			bool needsReset = false;

			// A reset is needed when the count differs or any held message is missing from the new
			// list, judged by the messages' own equality. Example: going from [A,B] to [B,A] gives
			// equal counts and an empty Except, so the content alone causes no reset.
			if((promoScrollableMessage.Count != config.messages.Count) 
			   || promoScrollableMessage.Except(config.messages).Any())
			{
				promoScrollableMessage = config.messages;
				needsReset = true;
			}

			promoScrollableMessage          = config.messages;
			promoTextScrollDelay            = config.delay;
			promoProperties					= config.properties;

			string startTimeStr = null;
			string endTimeStr = null;
			// Only the first value of the "starttime" and "endtime" keys is read; a key with no
			// values leaves its string null.
			foreach(var key in promoProperties) 
			{
				switch(key.key)
				{
				case "starttime":
					startTimeStr 	= key.values.Count > 0 ? key.values[0] : null; break;
				case "endtime":
					endTimeStr 		= key.values.Count > 0 ? key.values[0] : null; break;
				}
			}

			DateTime newStartTime = DateTime.UtcNow;
			DateTime newEndTime = DateTime.UtcNow;

			// The time window applies only when both strings are present; they are parsed as Unix
			// timestamps with Convert.ToInt64. A changed window forces a reset.
			if(startTimeStr != null && endTimeStr != null)
			{
				newStartTime = ServerTime.Instance.UnixTimeStampToDateTime(Convert.ToInt64(startTimeStr));
				newEndTime = ServerTime.Instance.UnixTimeStampToDateTime(Convert.ToInt64(endTimeStr));
				if(_startTime != newStartTime || _endTime != newEndTime)
				{
					_startTime = newStartTime;
					_endTime = newEndTime;
					needsReset = true;
				}
				_useStartAndEndTime = true;
			}

			if(promoIsInitialized)
			{
				if(needsReset)
				{
					// Rewinds so the next shown message is the first. The old sequence is killed
					// so its OnComplete cannot start a second, parallel chain.
					promoCounter = promoScrollableMessage.Count-1;
					if(_tweenSequence != null)
					{
						_tweenSequence.Kill();
						_tweenSequence = null;
					}
					animateNextPromoText();
				}
				return;
			}

			promoCounter                    = promoScrollableMessage.Count-1;
			// The first measure uses the current button list width; later size changes arrive
			// through layoutMenu.dimensionChanged.
			setDimensionOfScrollText(new Vector2(layoutMenu.entriesRoot.width, 0f));
			
			promoIsInitialized = true;

			animateNextPromoText();
		}

		public void setDimensionOfScrollText(Vector2 dimension)
		{
			
			// The area runs from the left bar's right edge to the right bar's x minus the list
			// width. Example: left x 0 and width 300 give a min of 300; right x 1200 and list
			// width 400 give a max of 800. The width is 500, centered at 550, then widened by
			// meter width / 5 (250 adds 50) without re-centering.
			float promoTextScrollPosMinX = hudLeft_ProgressBar.element.x + hudLeft_ProgressBar.element.width;
			float promoTextScrollPosMaxX = hudRight_SocialBar.element.x - dimension.x;

			float totalPromoTextScrollWidth = Math.Abs(promoTextScrollPosMaxX - promoTextScrollPosMinX);

			RectTransform promoTextContainer = promoTextParent.GetComponent<RectTransform>();
			promoTextContainer.sizeDelta = new Vector2(totalPromoTextScrollWidth,
			                                           promoTextContainer.sizeDelta.y);
			

			promoTextContainer.anchoredPosition = new Vector2(promoTextScrollPosMinX + (totalPromoTextScrollWidth) / 2f,
			                                                  promoTextContainer.anchoredPosition.y);

			// To allow promo text to slide under the progress bar, increase the text container size by bit
			promoTextContainer.sizeDelta = new Vector2(promoTextContainer.sizeDelta.x + ( playerXPMeter.element.width / 5 ),
			                                           promoTextContainer.sizeDelta.y);

			promoRectTransform = promotionalTextElement.gameObject.GetComponent<RectTransform>();
			promoSpaceWidth = promoTextContainer.sizeDelta.x;
		}	

		private void animateNextPromoText()
		{
			// The last tween's OnComplete may still fire after disposal, so this ends the chain.
			if(isDisposed)
				return;

			//verify the promo is within the time boundaries, if it is not within the boundaires just hide it
			if(_useStartAndEndTime)
			{
				// Outside the window the text is hidden and no tween is created, so the loop stays
				// stopped until initPromoTextScroll starts it again.
				if(DateTime.Compare(DateTime.UtcNow, _startTime) < 0
				   || DateTime.Compare(DateTime.UtcNow, _endTime) > 0)
				{
					promotionalTextElement.hide();
					Lanmefen.Logging.Logger.LogError(LogGroups.UI,"Promotional texts could not be shown as we are outside the datetime boundaries set by server");
						return;
				}
			}

			promotionalTextElement.show();
			
			promoCounter++;
			if(promoCounter >= promoScrollableMessage.Count)
				promoCounter = 0;
			
			promotionalTextElement.text = promoScrollableMessage[promoCounter].id;
			promoRectTransform.anchoredPosition = promoStartPt + new Vector2((promoRectTransform.GetComponent<Text>().preferredWidth/2),0);	
			promotionalTextElement.gameObject.GetComponent<Text>().color = ColorUtils.HexToColor(promoScrollableMessage[promoCounter].hexColor);
			
			// A started sequence takes no more tweens, so each message's tween gets a sequence of
			// its own (the one Dispose kills). OnComplete then chains to the next message.
			if(_tweenSequence == null || _tweenSequence.sequencedTweens.Count > 0)
				_tweenSequence = DOTween.Sequence();
			
			// The end x is the negative container width minus half the text width, so the text
			// leaves fully to the left. AxisConstraint.X animates only x and keeps y.
			float scrollAnimEndAnchor = -promoTextParent.width - promoRectTransform.GetComponent<Text>().preferredWidth/2;
			Transform goTransform = promotionalTextElement.element.transform;
				
			Tweener tween = DOTween.To(() => goTransform.GetComponent<RectTransform>().anchoredPosition,
			                           (x) => goTransform.GetComponent<RectTransform>().anchoredPosition = x,
			                           new Vector2(scrollAnimEndAnchor, 0),promoTextScrollDelay)
				.SetOptions(AxisConstraint.X, false)
				.SetTarget(goTransform)
				.OnComplete(animateNextPromoText);

			_tweenSequence.Append(tween);
		}
		
		private bool isEntryPresent(UILayoutEntry view)
		{
			// A linear scan by reference lets the enable methods be called repeatedly without
			// adding a button twice.
			for (int i = 0; i < layoutMenu.numEntries; i ++)
			{
				if (view == layoutMenu.getEntryByIndex(i))
				{
					return true;
				}
			}
			
			return false;
		}

		public void enableBtnFacebook()
		{
			if (!isEntryPresent (btnFacebook))
			{
				layoutMenu.addEntry (btnFacebook, -1);
			}
			
			btnFacebook.show();
			btnFacebook.setClickEvent(EVENT_FACEBOOK_CLICK);
		}

		public void enableGoogleButton()
		{
			if (!isEntryPresent (btnGoogle))
			{
				layoutMenu.addEntry (btnGoogle, -1);
			}

			btnGoogle.show ();
			btnGoogle.setClickEvent(EVENT_GOOGLE_CLICK);
		}	

		/// <summary>
		/// The button is only hidden and stays in layoutMenu, so enableGoogleButton can show it
		/// again without re-adding it.
		/// </summary>
		public void disableGoogleButton()
		{
			btnGoogle.hide ();
		}

		public void enableGoogleGamesButtons(bool questsEnabled)
		{
			if (!isEntryPresent (btnAchievements))
			{
				layoutMenu.addEntry (btnAchievements, -1);
			}

			btnAchievements.setClickEvent (EVENT_GOOGLE_ACHIEVEMENTS_CLICK);
			btnAchievements.show ();

			// With questsEnabled false, the quests button is not touched, so an already shown
			// quests button stays shown.
			if (questsEnabled) 
			{
				if (!isEntryPresent (btnQuests))
				{
					layoutMenu.addEntry (btnQuests, -1);
				}

				btnQuests.setClickEvent (EVENT_GOOGLE_QUESTS_CLICK);
				btnQuests.show ();
			}
		}	
		
		public void disableGoogleGamesButton()
		{
			btnAchievements.hide ();
		}

		public void setPlayerXpProgress(double currentValue, double xpToNextLevel, bool xpMaxed, bool levelMaxed)
		{
			// The meter scale is clamped to [0.06, 1]. Example: 30 of 1000 gives 0.03, raised to
			// 0.06; 1500 of 1000 is capped at 1.
			float xpPercent = (float)((currentValue)/xpToNextLevel);
			float calcProgress  = xpPercent <= 0.06f ? 0.06f : xpPercent;
			xpMeter.gameObject.transform.localScale = new Vector3(calcProgress>=1f ? 1f : calcProgress, 1f);

			if(playerXPAmountText != null)
			{
				// Remaining XP to the next level, floored at 0.
				double displayValue = xpToNextLevel - currentValue;
				playerXPAmountText.setTextWithNumber(displayValue >= 0 ? displayValue : 0);
			}

			// Three texts: level and XP both maxed; level maxed only, with the amount parameter
			// emptied; otherwise the next-level text.
			if(levelMaxed)
			{
				if(xpMaxed)
				{
					playerNextLevelXPAmountText.text = "max_xp";
				}
				else
				{
					playerNextLevelXPAmountText.text = "max_level";
					playerNextLevelXPAmountText.replaceTextParameters(TextView.buildParamsDictionary(new string[] { "amount", string.Empty }));
				}
			}
			else
			{
				playerNextLevelXPAmountText.text = "level_next";
			}

			// The value is floored at 0.1. Above 1, or below the meter's current value, the meter
			// is reset to 0 before animating. Example: from 0.8 to 0.2 it resets, then fills to
			// 0.2; 0.05 becomes 0.1 and skips the reset check; a value over 1 animates to 0.
			double progressBarValue = (currentValue) / (xpToNextLevel);
			if(progressBarValue < 0.1)
				progressBarValue = 0.1;
			else if(progressBarValue > 1 || progressBarValue < playerXPMeter.currentValue)
				playerXPMeter.progress = 0;

			playerXPMeter.setNextValue(progressBarValue > 1 ? 0 : progressBarValue, 1);
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			//kill the tween sequence
			if(_tweenSequence != null)
			{
				// Kill(false) stops each tween without completing it, so OnComplete does not start
				// another message.
				for (int t = 0; t < _tweenSequence.sequencedTweens.Count; t++)
				{
					if (_tweenSequence.sequencedTweens[t] != null)
					{
						_tweenSequence.sequencedTweens[t].Kill( false );
						_tweenSequence.sequencedTweens[t] = null;
					}
				}

				_tweenSequence.Reset ();
				_tweenSequence = null;
			}

			if(promoScrollableMessage != null)	
				promoScrollableMessage.Clear ();
			
			if(promoProperties != null)
				promoProperties.Clear ();

			if (promoScrollableMessage != null) 
			{
				promoScrollableMessage.Clear ();
				promoScrollableMessage = null;
			}
			
			if (promoProperties != null) 
			{
				promoProperties.Clear ();
				promoProperties = null;
			}
			
			base.Dispose (calledFromOnDestroy);
		}
		
		public override void OnDestroy(bool calledFromOnDestroy = false)
		{
			// Dispose runs only if it has not already run, so it never runs twice.
			if(!isDisposed)
			{//dispose wasn't called
				Dispose(calledFromOnDestroy);
			}
		}
	}
}
