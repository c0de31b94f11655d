/*
 * Shows the free-spin intro dialog. setup records the symbols, spin counts and packs and points
 * contentRef at the "PositionFreespinsIntro" asset; onInitialize fills the labels; updateAnchors
 * places one symbol view in each numbered anchor. The "DailyFreeSpin" pack switches to a reduced
 * layout with no subtitle and no symbols. Closing is delayed: transitionOut keeps the caller's
 * callback, waits on a 500f alarm, plays "outro", and closes the dialog before the callback runs.
 */
using System;
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Display;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class FreeSpinIntroPopup : TransitionDialogView, IViewBlocksAndroidBackButton, IFreeSpinIntroPopup
    {
        /// <summary>
        /// Compared exactly, with case-sensitive String.Equals, against the bonus panels pack name
        /// to choose the daily layout.
        /// </summary>
        private const string DFS_PACK = "DailyFreeSpin";

        public IAssetReference contentRef;

        [Asset(parent = "element", name = "panelIntro")]
        public View panelIntro;
        [Asset(parent = "panelIntro", name = "labelTitle")]
        public TextView labelTitle;
        [Asset(parent = "panelIntro", name = "labelSpinsWon")]
        public TextView labelSpinsWon;
        [Asset(parent = "panelIntro", name = "labelSubTitle")]
        public TextView labelSubTitle;

        private List<string> _symbols = null;
        private uint _numSpin = 0;
        private int _numFreeSpinsPerCombo = 0;
        private bool _isDfs = false;
        private string _resourcesPack;

        private Action<IDisplayElement> _transitionOutFn;

        [Asset(reference = "contentRef")]
        override public DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(List<string> symbols, uint numSpin, int numFreeSpinsPerCombo, string bonusPanelsPack, string resourcesPack) 
        {
            contentRef = new AssetReference(bonusPanelsPack, "PositionFreespinsIntro", bonusPanelsPack);

            _isDfs = bonusPanelsPack.Equals(DFS_PACK);

            _symbols = symbols;
            _numSpin = numSpin;
            _resourcesPack = resourcesPack;
            _numFreeSpinsPerCombo = numFreeSpinsPerCombo;
            base.setup("FreeSpinIntroPopup", false);
        }

        protected override void onInitialize()
        {
            labelSpinsWon.setTextWithInt((int)_numSpin);

            if (_isDfs)
            {
                labelSubTitle.visible = false;
            }
            else
            {
                labelSubTitle.visible = true;
                // Sets a text key and then fills its num_spins parameter, so a
                // numFreeSpinsPerCombo of 5 shows as "5".
                labelSubTitle.text = "free_spin_retrigger_lobbyText";

                labelSubTitle.replaceTextParameters(new Dictionary<string, string>(){
                    {"num_spins", "" + _numFreeSpinsPerCombo}
                });
            }


            // The labels are filled before the base initialization runs. The intro and outro
            // states are prepared after it, so they are ready for transitionIn and playOutro.
            base.onInitialize();

            element.setUpDisplayState("intro");
            element.setUpDisplayState("outro");
        }

        public void updateAnchors(object[] parameters)
        {
            if (_isDfs)
            {
                return;
            }

            // Symbol i goes into the anchor named anchorSymbol(i+1). With three symbols,
            // anchorSymbol1 to anchorSymbol3 each get a new image-backed symbol view from the
            // resources pack.
            for (uint i = 0; i < _symbols.Count; ++i) 
            {
                SymbolBasicView symbol = DisplayElementUtils.createView<SymbolBasicView>(string.Empty, null, typeof(ImageElement), null);
                symbol.setupSymbolView(_resourcesPack, _symbols[(int)i], false);
                AnchorView anchor = panelIntro.getChildViewByName("anchorSymbol" + (i + 1), true) as AnchorView;
                anchor.setView(symbol, true);
            }
        }

        public override void transitionIn(Action<IDisplayElement> callback)
        {
            // The caller's callback is handed straight to the intro state, so it runs when the
            // intro ends.
            element.playDisplayState ("intro", callback, 1, 1f);
        }

        public override void transitionOut(Action<IDisplayElement> callback)
        {
            _transitionOutFn = callback;
            Slingshot.Core.TimerPlus.startAlarm (500f, playOutro);
        }

        private void playOutro()
        {
            element.playDisplayState ("outro", onTransitionOut,1,1);
        }

        private void onTransitionOut (IDisplayElement element)
        {
            // The dialog closes before the caller is told, and the callback receives null rather
            // than the element. The field is cleared so the callback fires at most once for each
            // transitionOut.
            close ();

            if (_transitionOutFn != null) {
                _transitionOutFn (null);
            }

            _transitionOutFn = null;
        }
    }
}
