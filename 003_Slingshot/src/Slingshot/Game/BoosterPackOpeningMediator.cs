/*
 * Runs the pack-opening sequence. A pack click starts the reveal once. The end of the reveal shows
 * the results. Once every result card has spawned, the cards flip one at a time, and each FLIPPED
 * event triggers the next flip. _currentFlipIdx counts the flips. The last index flips the main
 * best card, and after all cards have flipped a timed alarm closes the dialog and opens the
 * store's inventory tab.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    using strange.extensions.command.impl;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;
    using strange.extensions.injector.api;
    using strange.extensions.mediation.impl;

    using Slingshot.Display;
    using Slingshot.Core;

	public class BoosterPackOpeningMediator : EventMediator
	{
		private int _currentFlipIdx;
		private bool _packClicked;

		[Inject]
		public BoosterPackOpeningView view { get; set; }

		public BoosterPackOpeningMediator() : base()
        {
        }

		public override void OnRegister()
		{
			base.OnRegister();
			
			// Listeners are attached only after the view has finished initializing.
			view.callWhenInitialized(setupViewComponents);
		}

		private void setupViewComponents(params object[] args)
		{
			view.addListener(BoosterPackOpeningView.PACK_CLICKED, onPackClicked);
			view.addListener(BoosterPackOpeningView.REVEALING_FINISHED, onRevealingFinished);
			view.addListener(BoosterResultsView.SPAWNED, onAllResultsSpawned);
			view.addListener(BoosterCardFrontView.FLIPPED, onCardFlipped);
			
			view.idleHold();
		}

		private void onPackClicked(IEvent e)
		{
			// This guard ignores repeated clicks, so reveal and its sound run only once.
			if(!_packClicked)
			{
				view.reveal();
				_packClicked = true;

                view.playSFX("anticipation_spin", "reel", 0);
			}
		}

		private void onRevealingFinished(IEvent e)
		{
			view.showResultsAndIdle();
		}

		private void onAllResultsSpawned(IEvent e)
		{
			// A null event starts the flip chain at index 0.
			onCardFlipped(null);
            view.playSFX("mega_win", "reel", 0);
		}

		private void onCardFlipped(IEvent e)
		{
			// Example: for a pack with 3 boosters, boosterCount is 3, made up of 2 result cards
			// and the main card. Indices 0 and 1 flip result cards and index 2 flips the main
			// card. The FLIPPED event from the main card then finds index 3 and schedules the
			// close.
			if(_currentFlipIdx >= view.boosterCount)
			{
				TimerPlus.startAlarm(5000, CloseView);
				return;
			}

			
			if(_currentFlipIdx == view.boosterCount - 1)
			{
				view.flipMainBoosterCard();
			}
			else
			{
				view.cardResultsView.boosterCards[_currentFlipIdx].flip();
			}

			
			_currentFlipIdx++;

		}

       
        private void CloseView()
        {
            view.close();

			// The tab entry selects the inventory category when the store opens.
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("tab", StoreModel.storeCategories.inventory);
			dispatcher.Dispatch("StoreEvents_showStore", data);
        }
	}
}
