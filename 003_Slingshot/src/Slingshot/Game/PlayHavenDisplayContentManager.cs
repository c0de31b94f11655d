using System;
using System.Collections.Generic;
using UnityEngine;

using calvetra.cascade.award;

using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

using Lanmefen.Logging;
using Lanmefen.Util;

using Slingshot;
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Game;
using Slingshot.Save;
using Upsight;

using ICommand = strange.extensions.command.api.ICommand;

namespace Slingshot.Game
{
    class PlayHavenDisplayContentManager
    {
        private string _requestName = string.Empty;
        
        private string _lastReceipt = null;
        private string _lastGachaPackId = null;
        
        private Action _giveRewardAction = null;
        private int awardCount = 0;

        public PlayHavenDisplayContentManager()
        {
        }
        
        [Inject]
        public KillSwitchService _killSwitchService { get; set; }

        [Inject]
        public AuthService authService { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        [Inject]
        public Slingshot.Save.SaveDeltaHelper _saveHelper { get; set; }

        [Inject]
        public PlayhavenModel _playhavenModel { get; set; }

        [Inject]
        public MTXService _mtxService { get; set; }

        [Inject]
        public AnalyticsService _analyticsService { get; set; }

        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }

        [Inject]
        public SaveService _saveService { get; set; }

        [Inject]
        public IGame _game { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public void initialize()
        {
            #if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
            if (BuildGlobalProperties.isRunningOnEmulator 
                || !_playhavenModel.inited 
                || !_killSwitchService.playHavenEnabled) return;
            #endif

            addListeners();
        }

        public void dispose()
        {
            removeListeners();
        }

        public void executeCommand(int placementType, bool preload)
        {
            int _placementType = placementType;
            bool _preload = preload;

            try
            {
            #if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
            if (BuildGlobalProperties.isRunningOnEmulator 
                || !_playhavenModel.inited 
                || !_killSwitchService.playHavenEnabled 
                || BuildGlobalProperties.isKindle) return;
            #endif

            if (_placementType == ((int)Slingshot.Game.PlayHavenPlacements.OPT_OUT_NO))
            {
                setOptOutNo();
                return;
            }
            else if (_placementType == ((int)Slingshot.Game.PlayHavenPlacements.OPT_OUT_YES))
            {
                setOptOutYes();
                return;
            }
            
            string _slotname = string.Empty;
            string _palyerLevel = _playerStatsModel.getLevel.ToString();
            string _placementName;
            switch (_placementType)
            {
                case (int)Slingshot.Game.PlayHavenPlacements.LEVEL_UP:
                    _placementName = "level_up_" + _palyerLevel;
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.GAME_LAUNCH:
                    _slotname = CascadeUtils.getHighestUnlockedSlotFormatted(_playerStatsModel);
                    _placementName = "game_launch_" + _slotname;
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.GAME_LAUNCH_ABS:
                    _placementName = "game_launch";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.GAME_RESUME:
                    _slotname = CascadeUtils.getHighestUnlockedSlotFormatted(_playerStatsModel);
                    _placementName = "game_resume_" + _slotname;
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.GAME_RESUME_ABS:
                    _placementName = "game_resume";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.IAP_STORE_CLOSE:
                    _slotname = CascadeUtils.getHighestUnlockedSlotFormatted(_playerStatsModel);
                    _placementName = "mtx_store_close_" + _slotname;
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.IAP_STORE_CLOSE_ABS:
                    _placementName = "mtx_store_close";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.RETURN_LOBBY:
                    _placementName = "return_lobby";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.RETURN_IRMB:
                    _placementName = "return_irmb";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.RETURN_PICKERS:
                    _placementName = "return_picker";
                    break;
                    
                case (int)Slingshot.Game.PlayHavenPlacements.RETURN_FREESPINS:
                    _placementName = "return_freespins";
                    break;  

               case (int)Slingshot.Game.PlayHavenPlacements.RETURN_DFS:
                    _placementName = "return_dfs";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.IAP_STORE_CLOSE_NO_PURCHASE:
                    _placementName = "mtx_store_close_no_purchase";
                    break;

                case (int)Slingshot.Game.PlayHavenPlacements.BOOSTER_FTUE:
                    _placementName = "boosters_ftue";
                    break; 

                case (int)Slingshot.Game.PlayHavenPlacements.BOOSTER_TAB_PURCHASE:
                    _placementName = "boostertab_open";
                    break;

                default:
                    Logger.LogError(LogGroups.Playhaven, "Unknown _placementType" + _placementType);
                    return;    
            }           

            _requestName = _placementName;

            if(_preload)
            {
                Upsight.Upsight.preloadContentRequest(_placementName.ToLower());  
            }
            else
            {
                Upsight.Upsight.sendContentRequest(_placementName.ToLower(), false, true);     
            }
            }
            catch (System.Exception e)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + e.ToString());	                
            }
        }

        public void setOptOutYes()
        {
            Upsight.Upsight.setOptOutStatus(true);
            _playhavenModel.optedOut = true;
        }

        public void setOptOutNo()
        {
            Upsight.Upsight.setOptOutStatus(false);
            _playhavenModel.optedOut = false;
        }

        // helper functions
        private void addListeners()
        {                                      
            UpsightManager.contentDismissedEvent += onContentDismissed;
            UpsightManager.contentWillDisplayEvent += onContentDisplayed;
            UpsightManager.contentRequestFailedEvent += onContentFailed;
            UpsightManager.makePurchaseEvent += onPlayHavenPurchaseRequested;
            UpsightManager.trackInAppPurchaseSucceededEvent += trackInAppPurchaseSucceededEvent;
            UpsightManager.trackInAppPurchaseFailedEvent += trackInAppPurchaseFailedEvent;
            UpsightManager.unlockedRewardEvent += onPlayHavenReward;
        }
        
        private void removeListeners()
        {
            UpsightManager.contentDismissedEvent -= onContentDismissed;
            UpsightManager.contentWillDisplayEvent -= onContentDisplayed;
            UpsightManager.contentRequestFailedEvent -= onContentFailed;
            UpsightManager.makePurchaseEvent -= onPlayHavenPurchaseRequested;
            UpsightManager.trackInAppPurchaseSucceededEvent -= trackInAppPurchaseSucceededEvent;
            UpsightManager.trackInAppPurchaseFailedEvent -= trackInAppPurchaseFailedEvent;
            UpsightManager.unlockedRewardEvent -= onPlayHavenReward;
        }

        private void onContentDismissed(string placement, string dismissType)
        {
            _playhavenModel.doNotCallResume = true;
            _playhavenModel.popPlacementName();
            _game.onResume();
        }
        
        private void onContentDisplayed(string placementID)
        {
#if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
            try
            {
                _requestName = placementID;

                if(_requestName.IndexOf("game_resume_") == 0)
                {
                    Upsight.Upsight.preloadContentRequest("game_launch_" + CascadeUtils.getHighestUnlockedSlotFormatted(_playerStatsModel));
                }
                else if(_requestName.IndexOf("game_resume") == 0)
                {
                    Upsight.Upsight.preloadContentRequest("game_launch");
                }
            }
            catch (System.Exception e)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + e.ToString());	                
            }
#endif
            
            CascadeUtils.backgroundedByApp();
            _playhavenModel.insertPlacementName(_requestName);
            _game.onPause();
            
            _giveRewardAction = null;
            awardCount = 0;
        }
        
        private void onContentFailed(string placement, string error)
        {
            _playhavenModel.doNotCallResume = true;
            
#if UNITY_ANDROID || UNITY_ANDROID_WINPHONE
            if(placement.IndexOf("game_resume_") == 0)
            {
                Upsight.Upsight.preloadContentRequest("game_launch_" + CascadeUtils.getHighestUnlockedSlotFormatted(_playerStatsModel));
            }
            else if(placement.IndexOf("game_resume") == 0)
            {
                Upsight.Upsight.preloadContentRequest("game_launch");
            }
#endif
            
            _game.onResume();
            _playhavenModel.popPlacementName();
        }

        private void onPlayHavenReward(UpsightReward reward)
        {
            if(_giveRewardAction==null)
            {
                _giveRewardAction = delegate(){ _onPlayHavenReward(reward); }; 
            }
            else if(awardCount<1)
            {
                _giveRewardAction.Invoke();
            }
        }
        
        private void _onPlayHavenReward(UpsightReward reward)
        {
            try
            {
                // Bugzilla 58818
                // This validation and clamping logic is somewhat hazy, and only considers VC awards.  The behavior
                // may change with future versions of the PlayHaven SDK in the future.  However, the general principle
                // for apps on all platforms should be: Do validation and clamping as much as possible for monetary things,
                // as players who access the game through (jail-broken) local packages have the ability to either hand
                // edit the PlayerPrefs, or inject code that routinely increments their VC by maximum amounts.
                
                var fullProductCatalog = _mtxService.getFullProductCatalog();
                calvetra.cascade.award.Award awarditem = new calvetra.cascade.award.Award();
                List<calvetra.cascade.award.Award> _mylist = new List<calvetra.cascade.award.Award>();
                if(reward.name.ToLower().IndexOf("coin") > -1)
                {
                    var validatedCurrencyDelta = CurrencyVerifier.ValidateCurrencyDelta(reward.quantity, 0, 0);
                    _basePlayerModel.coins += validatedCurrencyDelta;
                    awarditem.name = "coins";
                    awarditem.value = validatedCurrencyDelta.ToString();
                    _mylist.Add(awarditem);
                }
                else
                if(reward.name.ToLower().IndexOf("diamond") > -1)
                {
                    var validatedCurrencyDelta = CurrencyVerifier.ValidateCurrencyDelta(reward.quantity, 1, 1);
                    _basePlayerModel.diamonds += (ulong)validatedCurrencyDelta;
                    awarditem.name = "diamonds";
                    awarditem.value = validatedCurrencyDelta.ToString();
                    _mylist.Add(awarditem);
                }
                else
                if(reward.name.ToLower().IndexOf("booster") > -1)
                {
                    int lastIndex = reward.name.IndexOf("x");
                    string rstr1 = reward.name.Substring(0, lastIndex);
                    string rstr2 = reward.name.Substring(lastIndex + 1, reward.name.Length - (lastIndex + 1));
                    rstr1 = rstr1.ToUpper();
                    rstr2 = rstr2.ToUpper();
                    rstr1 = rstr1 + "x" + rstr2;
                    awarditem.name = rstr1.Substring(1); // HACK: Nothing wrong with Upsight, but much easier to sim counter engine name here
                    _basePlayerModel.creditBoosters(awarditem.name, (uint)reward.quantity);
                    awarditem.value = "" + reward.quantity;
                    _mylist.Add(awarditem);
                }
                else
                if(reward.name.ToLower().IndexOf("gacha") > -1)
                {
                    awarditem.name = reward.name.Substring(1); // HACK: Nothing wrong with Upsight, but much easier to sim counter engine name here
                    _lastGachaPackId = awarditem.name;
                    awarditem.value = "" + reward.quantity;
                    _mylist.Add(awarditem);
                }
                else
                if(reward.name.ToLower().IndexOf("hybrid") > -1)
                {
                    StoreProductImpl prod_awarditem = null;
                    string lookfor_pid = reward.name.Substring(1); // remove the H
                    for(int i=0; i<fullProductCatalog.Count; i++)
                    {
                        prod_awarditem = fullProductCatalog[i];
                        if(prod_awarditem.id.ToLower() == lookfor_pid.ToLower())
                        {
                            if(prod_awarditem._hybridPackCosts.Count>0)
                            {
                                for(int j=0; j<prod_awarditem._hybridPackCosts.Count; j++)
                                {
                                    ItemCost itemcost = prod_awarditem._hybridPackCosts[j];
                                    calvetra.cascade.award.Award hybridAwarditem = new calvetra.cascade.award.Award();
                                    if(!string.IsNullOrEmpty(itemcost.refr) && itemcost.refr.ToLower().IndexOf("gacha") > -1)
                                    {
                                        hybridAwarditem.name = itemcost.refr;
                                        _lastGachaPackId = hybridAwarditem.name;
                                        hybridAwarditem.value = itemcost.rewardAmount.ToString();
                                    }
                                    else
                                    {
                                        hybridAwarditem.name = (itemcost.rewardCurrency.ToLower());
                                        if(hybridAwarditem.name.ToLower().IndexOf("coins") > -1)
                                        {
                                            var validatedCurrencyDelta = CurrencyVerifier.ValidateCurrencyDelta(itemcost.rewardAmount, 0, 0);
                                            _basePlayerModel.coins += validatedCurrencyDelta;
                                            hybridAwarditem.value = validatedCurrencyDelta.ToString();
                                        }
                                        else if(hybridAwarditem.name.ToLower().IndexOf("diamonds") > -1)
                                        {
                                            var validatedCurrencyDelta = CurrencyVerifier.ValidateCurrencyDelta(itemcost.rewardAmount, 1, 1);
                                            _basePlayerModel.diamonds += (ulong)validatedCurrencyDelta;
                                            hybridAwarditem.value = validatedCurrencyDelta.ToString();
                                        }
                                        else if(hybridAwarditem.name.ToLower().IndexOf("booster") > -1)
                                        {
                                            _basePlayerModel.creditBoosters(hybridAwarditem.name, (uint)itemcost.rewardAmount);
                                            hybridAwarditem.value = itemcost.rewardAmount.ToString();
                                        }
                                    }
                                    _mylist.Add(hybridAwarditem);
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    Logger.LogError(LogGroups.Playhaven, "onPlayHavenReward unsupported currency: " + reward.name);
                    return;
                }
            
                AnalyticsData curData = new AnalyticsData(awarditem.name == "coins" ? "COINS" : "DIAMONDS", "currency");
                AnalyticsData valueData = new AnalyticsData(awarditem.value, "value");
                AnalyticsData trigData = new AnalyticsData(_requestName, "triggerID");
                AnalyticsData coinsData = new AnalyticsData(awarditem.value, awarditem.name == "coins" ? "coins" : "diamonds");
                AnalyticsData diamondsData = new AnalyticsData("0", awarditem.name == "coins" ? "diamonds" : "coins");

                    _analyticsService.submitEventWithAutoParameters("playhaven_reward", 
                                                                    new List<string>() { "level",
                                                                                        "timestamp"}, 
                                                                    new List<AnalyticsData>() {curData, valueData, trigData, coinsData, diamondsData});

                _lastReceipt = reward.receipt;

                _saveHelper.beginPlayHavenRewardClaimChange(_mylist, _lastReceipt);
                _saveHelper.batchChange();

                if (!string.IsNullOrEmpty(_lastGachaPackId) && !string.IsNullOrEmpty(_lastReceipt))
                {
                    _saveService.saveDone.AddOnce(onPlayHavenSaveChangeCommitSuccess);
                }

                _saveHelper.flush();
            }
            catch (System.Exception ex)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + ex.ToString());
            }

            _giveRewardAction = null;
            awardCount++;
        }

        public void onPlayHavenSaveChangeCommitSuccess()
        {
            if(!string.IsNullOrEmpty(_lastGachaPackId) && !string.IsNullOrEmpty(_lastReceipt))
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("itemId", _lastGachaPackId);
                dict.Add("invoiceId", _lastReceipt);

                dispatcher.Dispatch("RequestBoostersPackResultCommand", 
                    new RestServiceCommandEvent(
                        "RequestBoostersPackResultCommand",
                        dict));

                _lastGachaPackId = null;
                _lastReceipt = null;        
            }

        }
        
        private void onPlayHavenPurchaseRequested(UpsightPurchase purchase)
        {
            try
            {
                CascadeUtils.backgroundedByApp();
                StoreProductImpl storeProduct = _mtxService.getPurchasedProductUsingID(purchase.productIdentifier);
                if(storeProduct == null)
                {
                    throw new Exception("Unable to retrieve product for cell ID: " + purchase.productIdentifier + " from catalog");
                }
                
                _mtxService.onPurchaseStart(storeProduct);
                _mtxService.requestPurchaseItem(authService.sessionToken, _mtxService.purchasedProduct.id, _mtxService.purchasedProduct.cost.priceCurrency);
            }
            catch (System.Exception e)
            {
                Logger.LogError(LogGroups.Playhaven, string.Empty + e.Message);
            }
        }
        
        private void trackInAppPurchaseSucceededEvent()
        {
        }
        
        private void trackInAppPurchaseFailedEvent(string error)
        {
        }
    }
}
