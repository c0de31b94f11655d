/*
 * Runs an interactive two-dice intro for variable free spins. setup records the initial dice, the
 * bonus state and whether this is a new roll. transitionIn plays the intro while both dice loop;
 * transitionToRoll then either enables the roll button or, for an existing roll, reveals the dice
 * at once. finishRoll shows the sum and plays each die's result pose; when die 1's pose ends, the
 * reroll panel opens with go and, for new rolls, reroll. Go fires the callback held from
 * transitionIn, so transitionIn completes only when the player accepts.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class VariableFreeSpinIntroPopup : TransitionDialogView, IViewBlocksAndroidBackButton, IFreeSpinIntroPopup
    {
        public IAssetReference contentRef;
        public IAssetReference diceRef;

        /// <summary>
        /// Event names raised by the buttons and listened to by VariableFreeSpinIntroMediator.
        /// </summary>
        public static string ROLL_BUTTON_HIT = "VariableFreeSpinIntroPopup_RollButtonHit";
        public static string REROLL_BUTTON_HIT = "VariableFreeSpinIntroPopup_RerollButtonHit";
        public static string GO_BUTTON_HIT = "VariableFreeSpinIntroPopup_GoButtonHit";

        [Asset(parent = "element", name = "BlastSide1W")]
        public IDisplayElement leftParticles;
        [Asset(parent = "element", name = "BlastSide1E")]
        public IDisplayElement rightParticles;

        [Asset(parent = "element", name = "panelIntro")]
        public View panelIntro;
        [Asset(parent = "element", name = "panelReroll")]
        public View panelReroll;

        [Asset(parent = "panelIntro", name = "labelTitle")]
        public TextView labelTitle;

        /// <summary>
        /// Both dice load from diceRef and are placed by updateAnchors through the anchors'
        /// setView.
        /// </summary>
        [Asset(reference = "diceRef", manualAddChild = "true")]
        public AvatarView _dice1;
        [Asset(reference = "diceRef", manualAddChild = "true")]
        public AvatarView _dice2;

        [Asset(parent = "panelIntro", name = "btn_shoot")]
        public UIButton rollButton;
        [Asset(parent = "panelReroll", name = "btn_reroll")]
        public UIButton rerollButton;
        [Asset(parent = "panelReroll", name = "btn_go")]
        public UIButton goButton;

        [Asset(parent = "panelReroll", name = "labelSpinsWon")]
        public TextView labelSpinsRerolled;

        private AnchorView _anchorA;
        private AnchorView _anchorB;

        /// <summary>
        /// Held from transitionIn until transistionToOutro, which is the only place it is invoked.
        /// </summary>
        private Action<IDisplayElement> _callback;

        private uint _diceResult1;
        private uint _diceResult2;

        private BonusModeStateData _bonusData;
        /// <summary>
        /// False means the dice are already decided: the roll button is hidden, the dice reveal
        /// automatically and reroll stays disabled.
        /// </summary>
        private bool _newRoll;

        [Asset(reference = "contentRef")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(uint die1, uint die2, string bonusPanelsPack, BonusModeStateData bonusData, bool newRoll)
        {
            contentRef = new AssetReference(bonusPanelsPack, "PositionFreespinsIntro", bonusPanelsPack);
            diceRef = new AssetReference(bonusPanelsPack, "_MovieClips_Dice", bonusPanelsPack);
            _diceResult1 = die1;
            _diceResult2 = die2;
            _bonusData = bonusData;
            _newRoll = newRoll;
            base.setup("VariableFreeSpinIntroPopup", false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

            // All three buttons start disabled; the state transitions enable each one only when
            // its step is reached.
            rollButton.setClickEvent(ROLL_BUTTON_HIT, null);
            rollButton.enabled = false;
            rerollButton.setClickEvent(REROLL_BUTTON_HIT, null);
            rerollButton.enabled = false;
            rerollButton.textLocalizationEnabled = false;
            // The label is localized here with the cost filled in, and automatic localization is
            // switched off to keep it. A cost of 2 fills the cost parameter with "2".
            rerollButton.labelText = TextLocalizer.current.getTextWithNamedParameters("btn_Reroll", new Dictionary<string, string>() { { "cost", VariableFreeSpinIntroMediator.DIAMOND_COST_TO_REROLL.ToString() } });
            goButton.setClickEvent(GO_BUTTON_HIT, null);
            goButton.enabled = false;

            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");
            element.setUpDisplayState("outro_roll");

            element.setUpDisplayState("intro_reroll");
            element.setUpDisplayState("outro_reroll");

            element.setUpDisplayState("outro");
        }

        public void updateAnchors(object[] parameters)
        {
            _anchorA = panelIntro.getChildViewByName("anchorB", true) as AnchorView;
            _anchorB = panelIntro.getChildViewByName("anchorA", true) as AnchorView;

            // Die 1 goes into the anchor named anchorA and die 2 into anchorB.
            _anchorB.setView(_dice1, true);
            _anchorA.setView(_dice2, true);
        }

        public override void transitionIn(Action<IDisplayElement> callback)
        {
            _callback = callback;

            if (!_newRoll)
            {
                rollButton.element.visible = false;
            }

            // The caller's callback is not passed to the intro; transitionToRoll runs after it
            // instead.
            element.playDisplayState("intro", transitionToRoll, 1, 1f);

            _dice1.changePose("FlipBk_DiceRoll_LoopA", "anim", -1, true);
            _dice2.changePose("FlipBk_DiceRoll_LoopB", "anim", -1, true);

            leftParticles.playDisplayState("anim", null, 1, 1f);
            rightParticles.playDisplayState("anim", null, 1, 1f);
        }

        private void transitionToRoll(IDisplayElement container = null)
        {
            if (!_newRoll)
            {
                finishRoll();
            }
            else
            {
                rollButton.enabled = true;
            }
            // Plays after the branch, so for a known roll it starts after finishRoll has already
            // begun "outro_roll".
            element.playDisplayState("roll", null, 1, 1f);
        }

        public void finishRoll()
        {
            playSFX("freespins_celebration", "freespins_dice", 0);

            rollButton.enabled = false;

            // Shows the sum of the current results: dice of 4 and 2 show "6".
            labelSpinsRerolled.text = (_diceResult1 + _diceResult2).ToString();

            element.playDisplayState("outro_roll", null, 1, 1f);
            // Subscribed once, and before the poses change, so the reroll panel opens when die 1's
            // result animation ends. Die 2 is not waited for.
            _dice1.animationComplete.AddOnce(transitionToReroll);

            // Result pose names carry the value and a side letter. Die 1 showing 4 plays
            // "FlipBk_DiceRoll_Outro4A"; die 2 showing 6 plays "FlipBk_DiceRoll_Outro6B".
            _dice1.changePose("FlipBk_DiceRoll_Outro" + _diceResult1 + "A", "anim", 0, true);
            _dice2.changePose("FlipBk_DiceRoll_Outro" + _diceResult2 + "B", "anim", 0, true);
        }

        private void transitionToReroll(AvatarView view)
        {
            element.playDisplayState("intro_reroll", null, 1, 1f);
            panelIntro.hide();
            if (_newRoll)
            {
                // Go is always offered here; reroll is offered only for a new roll.
                rerollButton.enabled = true;
            }
            goButton.enabled = true;
        }

        public void transitionToOutroReroll()
        {

            rerollButton.enabled = false;
            goButton.enabled = false;

            _dice1.changePose("FlipBk_DiceRoll_LoopA", "anim", -1, true);
            _dice2.changePose("FlipBk_DiceRoll_LoopB", "anim", -1, true);
            // Ends in transitionToRoll, so for a new roll the roll button is enabled again and the
            // next reveal uses the values given by setDiceRolls.
            element.playDisplayState("outro_reroll", transitionToRoll, 1, 1f);

        }

        public void setDiceRolls(uint die1, uint die2)
        {
            _diceResult1 = die1;
            _diceResult2 = die2;
        }

        public void transistionToOutro()
        {
            rerollButton.enabled = false;
            goButton.enabled = false;
            // Completes the pending transitionIn, with null as its argument.
            _callback(null);
            _callback = null;
        }

        private Action<IDisplayElement> _transitionOutFn;

        public override void transitionOut(Action<IDisplayElement> callback)
        {
            _transitionOutFn = callback;
            // Waits on a 100f alarm, then plays the outro, and closes the dialog before calling
            // back.
            Slingshot.Core.TimerPlus.startAlarm (100f, playOutro);
        }

        private void playOutro()
        {
            element.playDisplayState("outro", onTransitionOut,1,1);
        }

        private void onTransitionOut (IDisplayElement element)
        {
            close ();

            _transitionOutFn (null);
            _transitionOutFn = null;
        }

        /// <summary>
        /// Read by the mediator to update and report rerolled dice.
        /// </summary>
        public BonusModeStateData bonusModeStateData
        {
            get { return _bonusData; }
        }

    }
}
