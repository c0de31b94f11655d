/*
 * Drives the gamble screen's six chests: two PICK_2 chests and four PICK_4 chests. Each chest
 * raises CHEST_BUTTON_PRESS with its name and pick type. setup creates the lookup tables, and
 * onInitialize wires the chests and leaves them disabled. loadChests plays each chest's intro in
 * turn, then enables input and raises CHESTS_SETUP_COMPLETE. After a pick, showWinningChest or
 * showLosingChest plays the result, reveals the other chests and starts an alarm. The alarm raises
 * GO_TO_NEXT_ROUND or GO_BACK_TO_GAME only while _isExitTimerEnabled is true. updateCurrentBalance
 * and playFloatingText show the amounts.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using Slingshot.Core;
using calvetra.cascade.proto;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class GambleView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public const string CHEST_BUTTON_PRESS = "chestButtonPress";
		public const string GO_TO_NEXT_ROUND = "goToNextRound";
		public const string GO_BACK_TO_GAME = "goBack";
		public const string CHESTS_SETUP_COMPLETE = "chestsSetupComplete";
		
		[Asset(library = "gamble", name = "ScreenGamble", pack = "gamble")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}
		
		[Asset(parent = "element", name = "labelLowriskAmount")]
		public CoinTextMeterView labelLowriskAmount;
		[Asset(parent = "element", name = "labelHighriskAmount")]
		public CoinTextMeterView labelHighriskAmount;		
		[Asset(parent = "element", name = "labelWinningsAmount")]
		public CoinTextMeterView labelWinningsAmount;
		
		[Asset(parent = "element", name = "btnCollect")]
		public UIButton btnCollect;
		
		[Asset(parent = "element", name = "panelGambleMainNavLeft")]
		public IDisplayElement currentBalancePanel;
		
		//chest container assets
		[Asset(parent = "element", name = "ComponentGambleLowRisk01")]
		public IDisplayElement lowRiskChest1Container { get; set; }		
		[Asset(parent = "element", name = "ComponentGambleLowRisk02")]
		public IDisplayElement lowRiskChest2Container { get; set; }
		[Asset(parent = "element", name = "ComponentGambleHighRisk01")]
		public IDisplayElement highRiskChest1Container { get; set; }
		[Asset(parent = "element", name = "ComponentGambleHighRisk02")]
		public IDisplayElement highRiskChest2Container { get; set; }
		[Asset(parent = "element", name = "ComponentGambleHighRisk03")]
		public IDisplayElement highRiskChest3Container { get; set; }
		[Asset(parent = "element", name = "ComponentGambleHighRisk04")]
		public IDisplayElement highRiskChest4Container { get; set; }
		
		//coin float assets
		[Asset(parent = "element", name = "componentCoinFloat")]
		public IDisplayElement coinCollectAnim;
		[Asset(parent = "element", name = "txtCoinAmt")]
		public TextView coinCollectAmt;
		
		[Asset(parent = "element", name = "labelHighriskInstructions")]
		public TextView highRiskInstructions;		
		[Asset(parent = "element", name = "labelLowriskInstructions")]
		public TextView lowRiskInstructions;

		/// <summary>
		/// The list order is the intro order: the two low-risk chests, then the four high-risk
		/// chests.
		/// </summary>
		private List<UIButton> _chestsArray;
		/// <summary>
		/// Keyed by chest button name. Each value holds the button under "ref" and its GambleType
		/// under "type".
		/// </summary>
		private Dictionary<string, Dictionary<string, object>> _chestsMap;
		/// <summary>
		/// Splits the chest buttons by pick type, so the reveal can pick random chests within one
		/// type.
		/// </summary>
		private Dictionary<GambleType, List<UIButton>> _chestsByType;
		
		private CoinNumberConverterFormatter _formatter;
		
		private UIButton lowRiskChest1;
		private UIButton lowRiskChest2;
		private UIButton highRiskChest1;
		private UIButton highRiskChest2;
		private UIButton highRiskChest3;
		private UIButton highRiskChest4;
		
		private int currentChestIndex;
		
		/// <summary>
		/// Maps a container element's name to its chest button's name. Animation callbacks receive
		/// the container, and this map leads back to the _chestsMap entry.
		/// </summary>
		private Dictionary<string, string> _containerNameToButtonNameMap;			
		/// <summary>
		/// The Unity Buttons added to each container, so the whole container can be clicked.
		/// enableChests switches them along with the chest buttons.
		/// </summary>
		private List<UnityEngine.UI.Button> _containerButtons = new List<UnityEngine.UI.Button>();

		/// <summary>
		/// Read by the alarm callbacks before they raise an event. Dispose clears it so that a
		/// pending alarm raises nothing.
		/// </summary>
		public bool _isExitTimerEnabled = true;

		public GambleView():base()
		{
		}

		public override void setup(string name = null, bool isFullScreen = false)
		{
			// These collections must exist before onInitialize, because setupButtons and addChests
			// fill them.
			_chestsArray = new List<UIButton>();
			_chestsMap = new Dictionary<string, Dictionary<string, object>>();
			_containerNameToButtonNameMap = new Dictionary<string, string>();
			
			_chestsByType = new Dictionary<GambleType, List<UIButton>>();
			_chestsByType.Add(GambleType.PICK_2, new List<UIButton>());
			_chestsByType.Add(GambleType.PICK_4, new List<UIButton>());
			
			_formatter = new CoinNumberConverterFormatter(false);

			base.setup(name, isFullScreen);
		}

		override protected void onInitialize()
		{
			// Must run before addChests, because addChests reads the chest button fields assigned
			// here.
			setupButtons();
			btnCollect.setClickEvent(GO_BACK_TO_GAME);
			btnCollect.disableOnClick = true;
			
			addChests();
			// The chests stay disabled until the intro sequence started by loadChests finishes.
			enableChests(false);
			
			labelLowriskAmount.prefix = "@ ";
			labelHighriskAmount.prefix = "@ ";
			labelWinningsAmount.prefix = "@ ";
			
			coinCollectAmt.textLocalizationEnabled = false;
			coinCollectAmt.visible = false;
		}

		private void setupButtons(){
			// For each chest, this block finds the inner "button" UIButton and renames it, since
			// that name is the key used in _chestsMap and in the event data. It moves the FlipBook
			// under the button and adds a Unity Button on the container that targets the button's
			// image. The listener raises the same data that setClickEvent gives the chest button.
			lowRiskChest1 = ((DisplayElement)lowRiskChest1Container).getChildElementByName("button", true).view as UIButton;
			lowRiskChest1.name = "lowRiskChest1";
               ((DisplayElement)lowRiskChest1Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(lowRiskChest1.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn1 = ((DisplayElement)lowRiskChest1Container).addComponent<UnityEngine.UI.Button>();
			chestBtn1.targetGraphic = lowRiskChest1.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn1);
			chestBtn1.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",lowRiskChest1.name},{"pickType",GambleType.PICK_2}});
			});
			// Container names must differ, because Dictionary.Add throws on a repeated key.
			_containerNameToButtonNameMap.Add(lowRiskChest1Container.name,lowRiskChest1.name);
			
			lowRiskChest2 = ((DisplayElement)lowRiskChest2Container).getChildElementByName("button", true).view as UIButton;
			lowRiskChest2.name = "lowRiskChest2";
               ((DisplayElement)lowRiskChest2Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(lowRiskChest2.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn2 = ((DisplayElement)lowRiskChest2Container).addComponent<UnityEngine.UI.Button>();
			chestBtn2.targetGraphic = lowRiskChest2.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn2);
			chestBtn2.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",lowRiskChest2.name},{"pickType",GambleType.PICK_2}});
			});
			_containerNameToButtonNameMap.Add(lowRiskChest2Container.name,lowRiskChest2.name);
			
			highRiskChest1 = ((DisplayElement)highRiskChest1Container).getChildElementByName("button", true).view as UIButton;
			highRiskChest1.name = "highRiskChest1";
               ((DisplayElement)highRiskChest1Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(highRiskChest1.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn3 = ((DisplayElement)highRiskChest1Container).addComponent<UnityEngine.UI.Button>();
			chestBtn3.targetGraphic = highRiskChest1.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn3);
			chestBtn3.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",highRiskChest1.name},{"pickType",GambleType.PICK_4}});
			});
			_containerNameToButtonNameMap.Add(highRiskChest1Container.name,highRiskChest1.name);
			
			highRiskChest2 = ((DisplayElement)highRiskChest2Container).getChildElementByName("button", true).view as UIButton;
			highRiskChest2.name = "highRiskChest2";
               ((DisplayElement)highRiskChest2Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(highRiskChest2.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn4 = ((DisplayElement)highRiskChest2Container).addComponent<UnityEngine.UI.Button>();
			chestBtn4.targetGraphic = highRiskChest2.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn4);
			chestBtn4.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",highRiskChest2.name},{"pickType",GambleType.PICK_4}});
			});
			_containerNameToButtonNameMap.Add(highRiskChest2Container.name,highRiskChest2.name);
			
			highRiskChest3 = ((DisplayElement)highRiskChest3Container).getChildElementByName("button", true).view as UIButton;
			highRiskChest3.name = "highRiskChest3";
               ((DisplayElement)highRiskChest3Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(highRiskChest3.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn5 = ((DisplayElement)highRiskChest3Container).addComponent<UnityEngine.UI.Button>();
			chestBtn5.targetGraphic = highRiskChest3.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn5);
			chestBtn5.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",highRiskChest3.name},{"pickType",GambleType.PICK_4}});
			});
			_containerNameToButtonNameMap.Add(highRiskChest3Container.name,highRiskChest3.name);
			
			highRiskChest4 = ((DisplayElement)highRiskChest4Container).getChildElementByName("button", true).view as UIButton;
			highRiskChest4.name = "highRiskChest4";
               ((DisplayElement)highRiskChest4Container).displayObject.GetComponentInChildren<FlipBook>().gameObject.transform.SetParent(highRiskChest4.element.gameObject.transform);
			UnityEngine.UI.Button chestBtn6 = ((DisplayElement)highRiskChest4Container).addComponent<UnityEngine.UI.Button>();
			chestBtn6.targetGraphic = highRiskChest4.element.displayObject.GetComponentInChildren<UnityEngine.UI.Image>();
			_containerButtons.Add(chestBtn6);
			chestBtn6.onClick.AddListener(() => {
				triggerEvent(CHEST_BUTTON_PRESS, new Dictionary<string, object>(){{"name",highRiskChest4.name},{"pickType",GambleType.PICK_4}});
			});
			_containerNameToButtonNameMap.Add(highRiskChest4Container.name,highRiskChest4.name);
		}

		private void addChests(){
			addChest(lowRiskChest1, GambleType.PICK_2);
			addChest(lowRiskChest2, GambleType.PICK_2);
			addChest(highRiskChest1, GambleType.PICK_4);
			addChest(highRiskChest2, GambleType.PICK_4);
			addChest(highRiskChest3, GambleType.PICK_4);
			addChest(highRiskChest4, GambleType.PICK_4);
		}

		/// <summary>
		/// Registers the chest in the ordered list, the name map and the per-type list. It then
		/// gives the chest button its CHEST_BUTTON_PRESS data; a repeated name throws in
		/// _chestsMap.Add.
		/// </summary>
		private void addChest(UIButton chestButton, GambleType type)
		{
			_chestsArray.Add(chestButton);
			
			Dictionary<string,object> chest = new Dictionary<string, object>();
			chest.Add("ref",chestButton);
			chest.Add("type",type);
			_chestsMap.Add(chestButton.name,chest);
			
			_chestsByType[type].Add(chestButton);
			
			Dictionary<string,object> eventData = new Dictionary<string,object>();
			eventData.Add("name",chestButton.name);
			eventData.Add("pickType",type);
			chestButton.setClickEvent(CHEST_BUTTON_PRESS,eventData);
			
		}

		private void loadNextChest(){
			// The intro plays on the container DisplayElement found above the button. Its
			// completion calls chestReady, which loads the next chest, so the intros run one after
			// another rather than all at once.
			UIButton chest = _chestsArray[currentChestIndex];
			chest.element.visible = true;
               ((Component) chest.element.gameObject.transform.parent).
               GetComponentInParent<DisplayElement>().playDisplayState("intro",chestReady, 1, 2f);
			currentChestIndex ++;
		}

		private void chestReady(IDisplayElement element){
			// Once the index reaches the chest count, input is enabled and setup completion is
			// announced.
			if(currentChestIndex < _chestsArray.Count)
			{
				loadNextChest();
			}
			else
			{
				enableChests(true);
				triggerEvent(CHESTS_SETUP_COMPLETE);
			}
			
		}

		public void loadChests()
		{			
			// All chests are hidden first and appear one by one as their intros start. At least
			// one chest must be registered, because index 0 is read at once.
			for(int i = 0; i < _chestsArray.Count; i ++){
				UIButton chest = _chestsArray[i];
				chest.element.visible = false;
			}
			currentChestIndex = 0;
			
			loadNextChest();
		}
		
		public void showWinningChest(string name)
		{			
			// The win animation runs on the container. Its callback therefore receives the
			// container, and onWinningChestAnimDone maps it back to the chest.
			Dictionary<string, object> chest = new Dictionary<string, object>(_chestsMap[name]);
			UIButton chestBtn = chest["ref"] as UIButton;
               ((Component) chestBtn.element.gameObject.transform.parent).
               GetComponentInParent<DisplayElement>().playDisplayState("result_win",onWinningChestAnimDone);
		}
		
		private void onWinningChestAnimDone(IDisplayElement element)
		{
			string elementId = element.name;
			Dictionary<string, object> chest = new Dictionary<string, object>(_chestsMap[_containerNameToButtonNameMap[elementId]]);
			GambleType chestType = (GambleType) chest["type"];
			selectAndPlayChests(_containerNameToButtonNameMap[elementId], chestType, true);
			
			// The alarm starts only after the win animation ends, and it raises GO_TO_NEXT_ROUND
			// only if the flag is still set when it fires.
			TimerPlus.startAlarm(1500,goToNextRound);
			_isExitTimerEnabled = true;
		}
		
		/// <summary>
		/// Reveals the chests the player did not pick. On a win, the other chests of the picked
		/// type play result_lose. On a loss, one other chest of that type is chosen at random to
		/// show result_win and the rest show result_lose. In both cases, one random chest of the
		/// other type shows result_win and the rest show result_lose.
		/// </summary>
		private void selectAndPlayChests(string selectedChest, GambleType chestType, Boolean isWin)
		{
			int chestIndex;
			List<UIButton> _highlightChests = new List<UIButton>();
			_highlightChests = _chestsByType[chestType];
			
			GambleType typetoMatchWith = chestType == GambleType.PICK_2 ? GambleType.PICK_4 : GambleType.PICK_2;
			List<UIButton> _matchingChests = new List<UIButton>();
			_matchingChests = _chestsByType[typetoMatchWith];
			
			if(isWin)
			{
               foreach (UIButton btn in _highlightChests)
				{
                   if (btn.name != selectedChest)
					{
                       ((Component) btn.element.gameObject.transform.parent).
                           GetComponentInParent<DisplayElement>().playDisplayState("result_lose");
					}
				}							
			}
			else
			{
				var choiceIdx = 0;
				// Finds the position of the picked chest within its type list, so the random
				// winner can be moved away from it.
				for (var idx = 0; idx < _highlightChests.Count; idx++)
				{
					if (_highlightChests[idx].name == selectedChest)
					{
						choiceIdx = idx;
					}
				}
				
				chestIndex = RandomNumberGeneratorUtil.getNextInt(_highlightChests.Count - 1);

				// If the random chest is the picked one, it is moved. PICK_2 swaps between 0 and
				// 1, and PICK_4 moves forward and wraps. For example, with four chests, a pick at
				// 3 and a random 3, the winner becomes 0.
				if(chestIndex == choiceIdx) {
					if(chestType == GambleType.PICK_2){
						chestIndex = chestIndex == 0 ? 1 : 0;
					}
					else{
						chestIndex = chestIndex == _highlightChests.Count - 1 ? 0 : chestIndex+=1;
					}						
				}
				
                for (int i = 0; i < _highlightChests.Count; i++)
				{
                    UIButton btn = _highlightChests[i];
                    if (btn.name != selectedChest)
					{
						if(chestIndex == i)
						{
                            ((Component) btn.element.gameObject.transform.parent).
                                GetComponentInParent<DisplayElement>().playDisplayState("result_win");
						}
						else
						{
                            ((Component) btn.element.gameObject.transform.parent).
                                GetComponentInParent<DisplayElement>().playDisplayState("result_lose");
						}
					}
				}
			}
			
			// The other type has no picked chest, so any random index there shows result_win.
			chestIndex = RandomNumberGeneratorUtil.getNextInt(_matchingChests.Count - 1);
			 
             for (int i = 0; i < _matchingChests.Count; i++)
			 {
                 UIButton btn = _matchingChests[i];
				if(chestIndex == i)
				{
                     ((Component) btn.element.gameObject.transform.parent).
                         GetComponentInParent<DisplayElement>().playDisplayState("result_win");
				}
				else
				{
                     ((Component) btn.element.gameObject.transform.parent).
                         GetComponentInParent<DisplayElement>().playDisplayState("result_lose");
				}
			}
		}

		//enable and disable chests
		public void enableChests(Boolean isEnabled)
		{
			// Switches the chest buttons, the container buttons and the collect button together,
			// so the player cannot collect while chests are locked.
			for(int k = _chestsArray.Count; k > 0; k--)				
			{
				_chestsArray[k-1].enabled = isEnabled;
			}
			for(int c = 0; c < _containerButtons.Count; c++)
			{
				_containerButtons[c].enabled = isEnabled;
			}
			btnCollect.enabled = isEnabled;
		}
		
		private void goToNextRound()
		{
			if(_isExitTimerEnabled)
			{
				triggerEvent(GO_TO_NEXT_ROUND);
			}
			
		}

		public void showLosingChest(string name)
		{			
			Dictionary<string, object> chest = new Dictionary<string, object>(_chestsMap[name]);
			UIButton chestBtn = chest["ref"] as UIButton;
               ((Component) chestBtn.element.gameObject.transform.parent).
               GetComponentInParent<DisplayElement>().playDisplayState("result_lose",onLosingChestAnimDone);
			
			// Unlike the win path, this alarm starts at once and does not wait for the losing
			// animation to finish.
			TimerPlus.startAlarm(3000,goBackToGame);
			_isExitTimerEnabled = true;
		}
		
		private void onLosingChestAnimDone(IDisplayElement element)
		{
			string elementId = element.name;
			Dictionary<string, object> chest = new Dictionary<string, object>(_chestsMap[_containerNameToButtonNameMap[elementId]]);
			GambleType chestType = (GambleType) chest["type"];
			// Runs after the lose animation and reveals a random winner among the other chests of
			// the picked type, passing isWin false.
			selectAndPlayChests(_containerNameToButtonNameMap[elementId], chestType, false);
		}

		private void goBackToGame()
		{
			if(_isExitTimerEnabled)
			{
				triggerEvent(GO_BACK_TO_GAME);
			}
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{			
			// Clearing the flag first means that alarms still pending after disposal raise no
			// events.
			if(_isExitTimerEnabled)
			{
				_isExitTimerEnabled = false;
			}

			if(_chestsArray != null)
			{
				// Each chest button is disposed before the collections are dropped and before
				// base.Dispose runs.
				for(int count = 0; count < _chestsArray.Count; count ++){
					_chestsArray[count].Dispose(calledFromOnDestroy);
				}
				_chestsArray.Clear();
				_chestsArray = null;
			}
			if(_chestsMap != null)
			{
				_chestsMap.Clear();
				_chestsMap = null;
			}
			base.Dispose(calledFromOnDestroy);
		}

		public void updateCurrentBalance(double newAmount, double newLowAmount, double newHighAmount)
		{
			updateTextField(labelWinningsAmount,newAmount);
			updateTextField(labelLowriskAmount,newLowAmount);
			updateTextField(labelHighriskAmount,newHighAmount);
			
			// The balance panel plays its "win" state after all three meters have their new
			// values.
			currentBalancePanel.playDisplayState("win");
		}
		
		private void updateTextField(CoinTextMeterView meter, double amount)
		{
			// An amount that is a whole multiple of 100 turns the meter's fractions off, for
			// example 500. Any other amount, such as 250, forces trailing zeros.
			if(amount % 100 == 0)
			{
				meter.fractions = false;
			}
			else
			{
				meter.forceTrailingZeros(true);
			}
			meter.setNextValue(amount, 1);
		}
		
		public void playFloatingText(double amount,Action<IDisplayElement> callback)
		{
			// The amount is shown with a "+" prefix. onInitialize turned localization off for this
			// text so it appears exactly as formatted. The callback runs when the float animation
			// ends.
			coinCollectAmt.text = "+"+_formatter.format(amount);
			coinCollectAmt.visible = true;
			coinCollectAnim.playDisplayState("anim",callback);
		}
	}
}
