/*
 * Builds the scrollable list of booster rows inside the inventory panel. sortInventory orders the
 * owned boosters, and refreshInventoryList makes one BoosterItemView per booster. A counter tracks
 * how many rows are still initializing, and the refresh event fires when the last one is done. The
 * active booster always comes first. The others are sorted by id in descending order, then
 * neighbours with equal multipliers are swapped, and any booster with a zero count is dropped.
 */
using System;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using UnityEngine.UI;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using System.Linq;

namespace Slingshot.Game
{
    internal class BoostersGridView : UIListView
    {
        /// <summary>
        /// Rows still waiting to finish initializing in the current refresh; entryAdded counts it
        /// down.
        /// </summary>
        private int entriesToAdd;

        [Inject]
        public PlayerStatsModel _playerStats { get; set; }

        [Inject]
        public BoostersModel _boostersModel { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        public void init(string name=null, bool isInteractive=false)
        {
            // Pins entries to the top centre so the list grows downward.
            setEntriesPivot(new Vector2(0.5f, 1f));

            ScrollRect scrollComp = element.addComponent<ScrollRect>();
            // The ScrollRect scrolls the entries root; horizontal scrolling is turned off, leaving
            // vertical only.
            scrollComp.content = this.entriesRoot.displayObject.GetComponent<RectTransform>();
            scrollComp.horizontal = false;
        }

        public void refreshInventoryList() 
        {
            List<Booster> inventoryList = sortInventory();
            this.removeAllEntries();
            // Set before any row is created, so every initialization callback counts down from the
            // full total; an empty list leaves it at 0 and raises no event.
            this.entriesToAdd = inventoryList.Count;

            foreach(Booster boosterData in inventoryList) 
            {
                var itemView = DisplayElementUtils.createView<BoosterItemView>("InventoryItem");
                // Registered before setupInventoryItem, which starts the row's setup, so the
                // callback is in place before initialization can finish.
                itemView.callWhenInitialized(this.entryAdded);
                itemView.setupInventoryItem(boosterData);
                addEntry(itemView);
            }
        }

        #region EventHandler
        private void entryAdded(params object[] args)
        {
            this.entriesToAdd--;
            // Fires only when the count reaches exactly 0, so it fires once per refresh after the
            // last row.
            if (this.entriesToAdd == 0)
            {
                triggerEvent(BoosterPacksInventoryView.INVENTORY_REFRESHED);
            }
        }
        #endregion

        private List<Booster> sortInventory() 
        {
            List<string> boosterIDs = new List<string>();
            List<Booster> sortedInventory = new List<Booster>();

            //always put activeBoosterId first
            if (_playerStats.activeBoosterId != null) {
                var count = this._basePlayerModel.getBoosterCount(this._playerStats.activeBoosterId);

                if (count > 0)
                {
                    sortedInventory.Add(_boostersModel.getBoosterById(this._playerStats.activeBoosterId));
                }
            }

            foreach (KeyValuePair<string, uint> booster in _basePlayerModel.boosters)
            {
                //avoid repeating the active booster
                if (booster.Key == _playerStats.activeBoosterId)
                    continue;

                boosterIDs.Add(booster.Key);
            }

            // Sort then Reverse gives descending ordinal id order, such as ["c","b","a"].
            boosterIDs.Sort();
            boosterIDs.Reverse();

            //swap neighbouring boosters that share a multiplier
            int i = 0;
            int j = 1;
            // Each pass compares positions i and i+1 after earlier swaps, so an element can be
            // carried along. With ["c","b","a"] all at multiplier 2, the result is ["b","a","c"].
            // If only c and b share a multiplier, the result is ["b","c","a"].
            foreach (string id in boosterIDs.ToArray())
            {
                // Stops at the last pair; with fewer than two ids, no comparison is made.
                if (j >= boosterIDs.Count) break;

                var Booster1 = _boostersModel.getBoosterById(boosterIDs[i]);
                var Booster2 = _boostersModel.getBoosterById(boosterIDs[j]);
                string temp;

                if (Booster1.multiplier == Booster2.multiplier)
                {
                    temp = boosterIDs[i];
                    boosterIDs[i] = boosterIDs[j];
                    boosterIDs[j] = temp;
                }
                i++;
                j++;
            }

            foreach (string boosterId in boosterIDs)
            {
                var count = this._basePlayerModel.getBoosterCount(boosterId);
                
                // Boosters with a zero count stay in the model's dictionary but get no row.
                if (count > 0)
                {
                    sortedInventory.Add(_boostersModel.getBoosterById(boosterId));
                }
            }
            return sortedInventory;
        }

    }
}
