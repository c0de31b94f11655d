/*
 * Shows a dialog that animates opening a booster pack. setup expands the id-to-count result into
 * one entry per booster and sorts the entries by multiplier, highest first. It sets the top entry
 * aside as the best booster for the main card and leaves the rest for the results row.
 * onInitialize sets up the pack images and tap label and turns the element into a button that
 * raises PACK_CLICKED. As events arrive, the mediator calls idleHold, reveal, showResultsAndIdle
 * and flipMainBoosterCard in that order.
 */
using System;
using System.Collections.Generic;

namespace Slingshot.Game
{
    using System;

    using UnityEngine;
    using UnityEngine.UI;
    
    using strange.extensions.injector.api;
    using strange.extensions.mediation.api;
    
    using Slingshot.Assets;
    using Asset = global::Asset;
    using Slingshot.Core;

    using Slingshot.Display;
    using calvetra.cascade.proto;

    
    public class BoosterPackOpeningView : UIDialogView, IViewBlocksAndroidBackButton
    {
        public const string REVEALING_FINISHED = "BoosterPackOpeningView_cards_revealed";
        public const string PACK_CLICKED = "BoosterPackOpeningView_pack_clicked";

        private const string IDLE_HOLD_STATE_NAME = "idleHold";
        private const string REVEALING_STATE_NAME = "revealing";
        private const string REVEALED_STATE_NAME = "revealed";
        private const string IDLE_STATE_NAME = "idle";

        private BoostersModel _boostersModel;

        private BoosterPack _boosterPack;
        private List<Booster> _boosterArray;
        private Booster _bestBooster;
        
        private BoosterCardFrontView _mainBoosterCardView;

        [Asset(name = "packOpening_anim", library="globlePowerup", pack="globlePowerup")]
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

        [Asset(name = "tweenable", parent = "element" )]
        public IDisplayElement tweenable { get; set; }

        [Asset(name = "animation", parent = "element" )]
        public IAnimatedDisplayElement cardAnimation { get; set; }

        [Asset(name = "mainBoosterAnchor", parent = "tweenable" )]
        public AnchorView mainBoosterAnchorView { get; set; }
                        
        [Asset(name = "anchor", parent = "tweenable")]
        public BoosterResultsView cardResultsView { get; set; }
        
        [Asset(name = "power_icon", parent = "tweenable")]
        public IDisplayElement powerIcon { get; set; }

        [Asset(name = "power_pack", parent = "tweenable")]
        public IDisplayElement packImage { get; set; }

        [Asset(name = "power_pack01", parent = "tweenable")]
        public IDisplayElement packImage01 { get; set; }

        [Asset(name = "label_tap", parent = "tweenable")]
        public TextView _tapLabel { get; set; }

		public int boosterCount
		{
			get
			{
				// The +1 counts the best booster that setup removed from the list. Example: a
				// result of {a:2, b:1} gives 3 entries, removing the best leaves 2, and
				// boosterCount is 3.
				return _boosterArray.Count + 1;
			}
		}

		public void setup(string packId, Dictionary<string, long> packResult, BoostersModel boostersModel)
		{
			_boostersModel = boostersModel;
			_boosterArray = packResultToBoosterArray(packResult);
			// The comparison is reversed so the largest multiplier comes first; List.Sort is
			// unstable, so equal multipliers can come out in any order.
			_boosterArray.Sort((Booster b0, Booster b1) => { return b1.multiplier.CompareTo(b0.multiplier); });
			// The result must contain at least one booster; if it is empty, indexing [0] throws.
			_bestBooster = _boosterArray[0];
			_boosterArray.RemoveAt(0);
			
			// The pack must be stored before initialization, because onInitialize reads its
			// powerIconName.
			_boosterPack = boostersModel.getPackById (packId);
			setup("BoosterPackOpeningView", false);
		}

         private List<Booster> packResultToBoosterArray(Dictionary<string, long> packResult)
        {
            List<Booster> res = new List<Booster>();

            foreach (var pair in packResult)
            {
                // Each id is looked up once, and that same Booster instance is added count times.
                Booster booster = _boostersModel.getBoosterById(pair.Key);
                long count = pair.Value;

                // The loop runs from 1 to count inclusive, so it adds exactly count copies, and
                // none when count is 0 or less.
                for (int i = 1; i <= count; i++)
                {
                    res.Add(booster);
                }
            }

            return res;
        }

        protected override void onInitialize()
        {
            base.onInitialize();
            // Automatic localization is turned off because the localized text is fetched and
            // assigned here directly.
            _tapLabel.textLocalizationEnabled = false;
            _tapLabel.text = TextLocalizer.current.getText("booster_tap");
            _tapLabel.visible = true;

            powerIcon.playDisplayState(_boosterPack.powerIconName);
            packImage.playDisplayState(_boosterPack.powerIconName);
            packImage01.playDisplayState(_boosterPack.powerIconName);


			// The main card and the results row stay hidden until showResultsAndIdle fills and
			// shows them.
			mainBoosterAnchorView.hide();
			cardResultsView.hide();

			Button btn = element.addComponent<Button>();
			// The button uses the power icon's Image as its target graphic, so the click feedback
			// appears on the pack icon.
			btn.targetGraphic = ((DisplayElement)powerIcon).displayObject.GetComponentInChildren<Image>();
			btn.onClick.AddListener(() => { triggerEvent(PACK_CLICKED, null, true, true); });
		}

		public void idleHold()
		{
			tweenable.playDisplayState(IDLE_HOLD_STATE_NAME, null, -1, 1f);
			cardAnimation.startAnimation(IDLE_HOLD_STATE_NAME, -1, null, 1);
		}

		public void reveal()
        {
            // The tap prompt is cleared once the pack has been opened.
            _tapLabel.text = string.Empty;

            tweenable.playDisplayState(REVEALING_STATE_NAME, null, 1, 1f);
			// REVEALING_FINISHED is raised from the animation's completion callback, not when the
			// tween finishes.
			cardAnimation.startAnimation(REVEALING_STATE_NAME, 0, ()=> { triggerEvent(REVEALING_FINISHED, null, false, true); }, 1);
		}

		public void showResultsAndIdle()
		{
			_mainBoosterCardView = DisplayElementUtils.createView<BoosterCardFrontView>();
			_mainBoosterCardView.setup(_bestBooster);
			mainBoosterAnchorView.addChildView(_mainBoosterCardView, -1, true);
			mainBoosterAnchorView.show();

			// Result cards are drawn at 0.7 scale, smaller than the main card.
			cardResultsView.init(_boosterArray, 0.7f);
			// The spawn point is the main anchor's position minus the results view's position,
			// which places the main card in the results view's local space, so cards fly out from
			// it. Example: an anchor at (0,100) and results at (0,-50) give (0,150).
			Point spawnPoint = new Point(mainBoosterAnchorView.element.displayObject.transform.localPosition.x, mainBoosterAnchorView.element.displayObject.transform.localPosition.y);
			spawnPoint.x -= cardResultsView.element.displayObject.transform.localPosition.x;
			spawnPoint.y -= cardResultsView.element.displayObject.transform.localPosition.y;

			cardResultsView.show();
			cardResultsView.startSpawning(spawnPoint);

            tweenable.playDisplayState(REVEALED_STATE_NAME, null, 1, 1f);

            // The looping idle starts only after the revealed animation completes.
            cardAnimation.startAnimation(REVEALED_STATE_NAME, 0, idle, 1);
        }

		private void idle()
        {
            tweenable.playDisplayState(IDLE_STATE_NAME, null, -1, 1f);

            cardAnimation.startAnimation(IDLE_STATE_NAME, -1, null, 1);
        }


		public void flipMainBoosterCard()
        {
            _mainBoosterCardView.flip();
        }
    }
}
