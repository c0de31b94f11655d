/*
 * Loads a single slot machine screen. The screen key given to init selects the slot config and an
 * optional free-spins config. Those configs decide which asset packs, audio packs and protobuf
 * configs go to the base loader. getLoadSteps puts a download of the slot's resources before the
 * base steps and the model setup after them. Each asynchronous step adds named loading blocks, and
 * its callback removes them. The loaded math, reel and action configs are stored on the shared
 * MachineModeModel, together with spin XP multipliers computed from sales, promotions or config
 * values.
 */
namespace Slingshot.Game
{
	using System;
	using System.Collections.Generic;
	using calvetra.cascade.proto;
	using Slingshot.Assets;
	using Slingshot.Core;
	using Slingshot.Display;
	using Slingshot.Rest;
	using Lanmefen.Util;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class MachineModeLoader : ScreenLoaderBase
	{

		[Inject]
		public MTXService _mtx { get; set; }

		[Inject]
		public PromotionsModel _promotionsModel{ get; set;}

		/// <summary>
		/// Null when the cascade config has no entry for the slot name plus FREE_SPINS_SUFFIX;
		/// every free-spin config name, loading block and load call below is skipped in that case.
		/// </summary>
		private SlotConfig _slotConfigFreeSpins;
		private SlotConfig _slotConfig;
		private string _slotName;

        public PlayerStatsModel _playerStatsModel;
        public MachineModeModel _model;
        public SlotsDownloadingQueue _slotDownloadingQueue;

        /// <summary>
        /// The downloading queue is shared between loaders, and the player stats model is taken
        /// from it rather than injected.
        /// </summary>
        public MachineModeLoader(MachineModeModel model, AssetManager assetManager, CascadeConfigModel cascadeConfig, ClassMap classMap, ConfigService configService, SlotsDownloadingQueue slotDownloadingQueue) : base(assetManager, cascadeConfig, classMap, configService)
		{
			_model = model;
            _slotDownloadingQueue = slotDownloadingQueue;
            _playerStatsModel = _slotDownloadingQueue.playerStatsModel;
            // Initialization happens only once, so a later loader reuses the queue that an earlier
            // one already set up.
            if (!_slotDownloadingQueue.isInitialized)
            {
                _slotDownloadingQueue.initialize(_assetManager);
            }
		}
		
		public override void init(string value)
		{
			base.init(value);
			// The slot name is the screen key. The free-spins config is looked up under the same
			// name plus the suffix and may be missing.
			_slotName = _screenKey;
			_slotConfig = _cascadeConfigModel.getSlotConfigById(_slotName);
			_slotConfigFreeSpins = _cascadeConfigModel.getSlotConfigById(_slotName + MachineModeView.FREE_SPINS_SUFFIX);
		}
		
		protected override List<Action> getLoadSteps()
		{
			// The download goes to index 0 and the model setup goes to the end, so base steps [A,
			// B] become [downloadRequiredAssets, A, B, initMachineModeModel].
			List<Action> steps = base.getLoadSteps();
			steps.Add(initMachineModeModel);
			steps.Insert(0, downloadRequiredAssets);
			return steps;
		}
		
		protected override void blockAssetPacks()
		{
			base.blockAssetPacks();
		}
		
		protected override void loadAssetPacks()
		{
			base.loadAssetPacks();
		}

		protected override List<string> getAssetPackNames()
		{
            // The suite comes from the player's entry for this slot. When its config is null, the
            // avatar pack and cached resources are left out, but the slot's layout, bet-controls,
            // resources, HUD and celebration packs are still listed.
            string suiteId = _playerStatsModel.getSlot(_screenKey).suiteId;
			SuiteConfig suiteCfg = _cascadeConfigModel.getSuiteConfigById(suiteId);   
			List<string> assetPacks = new List<string>();
			assetPacks.Add(_slotConfig.layoutPack);
			assetPacks.Add(_slotConfig.betcontrolsPack);
			assetPacks.Add(_slotConfig.resourcesPack);
            if(suiteCfg != null)
            {
                assetPacks.Add(suiteCfg.avatarPack);
            }
			assetPacks.Add(TournamentsConstants.HUD_ASSET_PACK);
			assetPacks.Add("popupsCelebrations");
            if (suiteCfg != null)
            {
                assetPacks.AddRange(suiteCfg.cachedResources);
            }
			List<string> additionalAssetPacks = getAdditionalAssetPackNames();

			if (additionalAssetPacks != null)
			{
				assetPacks.AddRange(additionalAssetPacks);
			}

			return assetPacks;
		}
		
		/// <summary>
		/// By default the only extra pack is the one added by pushLoginAssetPack. Overrides may
		/// return null, which the caller skips.
		/// </summary>
		protected virtual List<string> getAdditionalAssetPackNames()
		{	
			List<string> assetPacks = new List<string>();
			//login
			pushLoginAssetPack(assetPacks);
			return assetPacks;
		}

		/// <summary>
		/// Each pair is a config name and the proto type name it is parsed as. For slot "x" the
		/// list starts with x_math, x_reels and x_actions, then adds the same three for the
		/// free-spins name when that config exists. Raining-money, picker and additional entries
		/// follow.
		/// </summary>
		protected override List<KeyValuePair<string,string>> getProtoConfigNames()
		{
			List<KeyValuePair<string,string>> configs = new List<KeyValuePair<string,string>>();
			configs.AddRange(addSlotMachineProtoBufConfig(_slotName));
			if(_slotConfigFreeSpins != null)
			{
				configs.AddRange(addSlotMachineProtoBufConfig(_slotName + MachineModeView.FREE_SPINS_SUFFIX));
			}
			if (_slotConfigFreeSpins !=null && _slotConfigFreeSpins.freespinSlotConfig != null)
			{				
                configs.AddRange(addSlotMachineProtoBufConfig(_slotConfig.freespinSlotConfig.id));
			}
			if (_slotConfig.rainingMoneyConfig != null)
			{
				configs.AddRange(addRainingMoneyConfig(_slotConfig.rainingMoneyConfig.id));
			}
			if (_slotConfig.atwPickerConfig != null)
			{
				configs.AddRange(addPickerConfig(_slotConfig.atwPickerConfig.id, _slotConfig.atwPickerConfig.modes));
			}
			List<KeyValuePair<string,string>> additionalConfigs = getAdditionalProtoConfigNames();
			if (additionalConfigs != null)
			{
				configs.AddRange(additionalConfigs);
			}
			return configs;
		}

		private List<KeyValuePair<string, string>> addPickerConfig(string pickerId, List<ATWPickerModes> modes)
		{
			List<KeyValuePair<string, string>> pickerList = new List<KeyValuePair<string, string>>();
			// With no modes configured, all five picker configs are requested.
			if (modes == null || modes.Count == 0) 
			{
				//backwards compatability
				pickerList.Add(new KeyValuePair<string, string>(pickerId + "_match", "PickerConfig"));
				pickerList.Add(new KeyValuePair<string, string>(pickerId + "_multiplier", "PickerConfig"));
				pickerList.Add(new KeyValuePair<string, string>(pickerId + "_reject", "PickerConfig"));
				pickerList.Add(new KeyValuePair<string, string>(pickerId + "_standard", "PickerConfig"));
				pickerList.Add(new KeyValuePair<string, string>(pickerId + "_strike", "PickerConfig"));
				return pickerList;
			}

			List<KeyValuePair<string, string>> tempConfigNames = new List<KeyValuePair<string, string>>();

			// Otherwise each listed mode adds one entry, so a repeated mode adds a repeated entry,
			// and a mode without a case adds nothing. SURVIVAL maps to the "_strike" suffix.
			foreach (ATWPickerModes mode in modes) 
			{
				switch (mode)
				{
					case ATWPickerModes.MATCH:
						tempConfigNames.Add(new KeyValuePair<string, string>(pickerId + "_match", "PickerConfig"));
						break;
					case ATWPickerModes.MULTIPLIER:
						tempConfigNames.Add(new KeyValuePair<string, string>(pickerId + "_multiplier", "PickerConfig"));
						break;
					case ATWPickerModes.REJECT:
						tempConfigNames.Add(new KeyValuePair<string, string>(pickerId + "_reject", "PickerConfig"));
						break;
					case ATWPickerModes.STANDARD:
						tempConfigNames.Add(new KeyValuePair<string, string>(pickerId + "_standard", "PickerConfig"));
						break;
					case ATWPickerModes.SURVIVAL:
						tempConfigNames.Add(new KeyValuePair<string, string>(pickerId + "_strike", "PickerConfig"));
						break;
				}
			}
			return tempConfigNames;
		}

        private List<KeyValuePair<string, string>> addRainingMoneyConfig(string rainingMoneyID)
        {
			// A raining-money bonus needs both its picker config and its UI config.
			return new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>(rainingMoneyID + "_picker", "PickerConfig"),
                new KeyValuePair<string, string>(rainingMoneyID + "_picker_ui", "RainingMoneyBonusViewConfig")
            };
        }

        private List<KeyValuePair<string, string>> addSlotMachineProtoBufConfig(string slotName)
        {
			return new List<KeyValuePair<string, string>> {
				new KeyValuePair<string, string>( slotName + "_math", "MachineModeDescription"),
				new KeyValuePair<string, string>( slotName + "_reels", "ReelConfigs"),
				new KeyValuePair<string, string>( slotName + "_actions", "ResultActions")
			};
        }

		/// <summary>
		/// The default extras are the slot's paytable and a single "gamble_config" shared by every
		/// slot.
		/// </summary>
		protected virtual List<KeyValuePair<string, string>> getAdditionalProtoConfigNames()
		{
			return new List<KeyValuePair<string, string>> {
				new KeyValuePair<string, string>( _slotName + "_paytable", "PayTableConfig"),
				new KeyValuePair<string, string>( "gamble_config", "GambleConfig")
			};
		}

		protected override List<string> getAudioPackNames()
		{
			List<string> audioPackNames = new List<string>();
			audioPackNames.Add(_slotConfig.audioPack);
			return audioPackNames;
		}

		/// <summary>
		/// The block is added before the check, so even the immediate path removes a block that was
		/// actually added.
		/// </summary>
		protected void downloadRequiredAssets()
		{
            addLoadingBlock("downloadAssets");
			ResourceDownloadQueue dq = _slotDownloadingQueue.getResourceDownloadQueue(_slotName);
			// No queue for this slot, or a finished one, means there is nothing to wait for.
			if(dq == null || dq.isComplete())
			{
				onDownloadRequiredAssetsComplete();
				return;
			}
			// The completion handler is attached before startDownload, so a completion signalled
			// during that call still reaches it. AddOnce keeps it from running twice.
			dq.SignalComplete.AddOnce(onDownloadRequiredAssetsComplete);
			dq.startDownload();
		}

		protected void onDownloadRequiredAssetsComplete()
		{
            removeLoadingBlock("downloadAssets");
		}

        /// <summary>
        /// The blocks are added on the calling thread before the async work starts, so each one
        /// exists before its callback can remove it. That makes three blocks without free spins and
        /// six with them.
        /// </summary>
        protected void initMachineModeModel()
		{
			addLoadingBlock("model");
			addLoadingBlock("reel_configs");
			addLoadingBlock("actions");
            if (_slotConfigFreeSpins != null)
			{
				addLoadingBlock("freespin_model");
				addLoadingBlock("freespin_reel_configs");
				addLoadingBlock("freespin_actions");
			}

			Loom.RunAsync(() => 
			{
				loadMathModel();
				// Rules fall back to the base rules only when nothing has set them yet.
				if (_model.rules == null)
				{
					_model.rules = new BaseMachineModeRules();
				}
                loadReelConfigs();
                loadActions();
                if (_slotConfigFreeSpins != null)
				{
					loadFreeSpinMathModel();
					loadFreeSpinReelConfigs();
					loadFreeSpinActions();
				}
				
				setSpinXPMultiplier();
			});
		}

        /// <summary>
        /// Fills the model's global, suite and slot XP multipliers. When the current description
        /// has a freeSpin entry, it returns early and leaves the previous values unchanged.
        /// </summary>
        public void setSpinXPMultiplier()
        {
            if (_model.description.freeSpin != null)
            {
                return;
            }

            SuiteConfig suiteConfig;
            float suiteMultiplier;
            StoreOnSaleCheck saleStatus = null;

            // The sale check uses the server time cast to ulong.
            saleStatus = _mtx.isSaleOn((ulong)Singleton<ServerTime>.Instance.getTime());

            //  if any sale/promotion, spinXpMultipliersPromo field is true
            if ((saleStatus != null) && saleStatus.SpinXpMultipliersPromo)
            {
                Dictionary<string, float> spinXpMultipliers = _mtx.getSpinXpMultipliers();
                SuiteProgressModel suiteProgressModel = _playerStatsModel.getSuiteForSlot(_slotName);
                string slotCode = string.Empty;
                if (suiteProgressModel != null)
                {
                    // The slot code is the suite id plus "m" plus the slot's 1-based position in
                    // the suite. For example, suite "s3" with this slot at index 1 gives "s3m2".
                    // If the slot is not found, the code stays empty.
                    for (int i = 0; i < suiteProgressModel.slotIds.size; i++)
                    {
                        if (_slotName == suiteProgressModel.slotIds[i])
                        {
                            int j = i + 1;
                            slotCode = suiteProgressModel.id + "m" + j;
                            break;
                        }
                    }
                }

                // A zero or missing entry falls back to the default, including the empty code used
                // when the slot is not in a suite.
                float globalXpMultiplier = spinXpMultipliers.ContainsKey("global") && spinXpMultipliers["global"] != 0 ? spinXpMultipliers["global"] : MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                float slotXpMultiplier = spinXpMultipliers.ContainsKey(slotCode) && spinXpMultipliers[slotCode] != 0 ? spinXpMultipliers[slotCode] : MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                float suiteXpMultiplier = MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                if (suiteProgressModel != null)
                {
                    // Unlike the global and slot entries, a suite entry of zero is used as-is.
                    suiteXpMultiplier = spinXpMultipliers.ContainsKey(suiteProgressModel.id) ? spinXpMultipliers[suiteProgressModel.id] : suiteXpMultiplier;
                }

                // In the sale branch, values are stored without rounding.
                _model.globalXpMultiplier = globalXpMultiplier;
                _model.suiteXpMultiplier = suiteXpMultiplier;
                _model.slotXpMultiplier = slotXpMultiplier;
            }
            else
            {
                float globalSpinXpMultiplier = MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;

                // A slot-specific promotion takes priority. If there is none, every active timed
                // promotion multiplies in: two active promotions of 2 and 1.5 give the default
                // times 3. If no promotions exist, the configured global multiplier is used when
                // it is specified.
                XpPromotionSlotsModel xpPromotion = _promotionsModel.getXPSlotsPromotions(_slotName);
                if (xpPromotion != null)
                {
                    globalSpinXpMultiplier *= xpPromotion.XpMultiplier;
                }
                else if (_promotionsModel.XpPromotionsPresent())
                {
                    foreach (XpPromotionModel promotionModel in _promotionsModel.XpPromotions)
                    {
                        long serverTime = Singleton<ServerTime>.Instance.getTime();
                        long startTime = promotionModel.StartTime.Ticks / TimeSpan.TicksPerMillisecond;
                        long endTime = promotionModel.EndTime.Ticks / TimeSpan.TicksPerMillisecond;

                        // A promotion counts from its start time inclusive up to its end time
                        // exclusive.
                        if (startTime <= serverTime && serverTime < endTime)
                        {
                            globalSpinXpMultiplier *= promotionModel.XpMultiplier;
                        }
                    }
                }
                else
                {
                    globalSpinXpMultiplier = _cascadeConfigModel.config.globalXPMultiplierSpecified ? _cascadeConfigModel.config.globalXPMultiplier : MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                }

                suiteMultiplier = MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                // The slot and suite multipliers come from config when they are specified.
                // Otherwise they stay at the default.
                float slotXpMultiplier = _slotConfig.slotXPMultiplierSpecified ? _slotConfig.slotXPMultiplier : MachineModeModel.DEFAULT_SPIN_XP_MULTIPLIER;
                suiteConfig = _cascadeConfigModel.getSuiteForSlot(_slotConfig.id);
                if (suiteConfig != null)
                {
                    suiteMultiplier = suiteConfig.suiteXPMultiplierSpecified ? suiteConfig.suiteXPMultiplier : suiteMultiplier;
                }

                // Only this branch passes the three values through roundNumberByFactor.
                _model.globalXpMultiplier = CascadeUtils.roundNumberByFactor(globalSpinXpMultiplier, 100);
                _model.suiteXpMultiplier = CascadeUtils.roundNumberByFactor(suiteMultiplier, 100);
                _model.slotXpMultiplier = CascadeUtils.roundNumberByFactor(slotXpMultiplier, 100);
            }
        }

		private void onLoadActions(IEvent evt)
		{
			// If returnData is not ResultActions, the as-cast stores null, and the block is still
			// removed.
			ConfigRequestState data = (ConfigRequestState)evt.data;
			ResultActions result = data.returnData as ResultActions;
			_model.resultActions = result;
			removeLoadingBlock("actions");
		}

		private void onLoadActionsFreeSpin(IEvent evt)
		{
			ConfigRequestState data = (ConfigRequestState)evt.data;
			ResultActions result = data.returnData as ResultActions;
			_model.resultActionsFreeSpin = result;
			removeLoadingBlock("freespin_actions");
		}
		
		private void loadActions()
		{
			_configService.getConfig(_slotName + "_actions", typeof(ResultActions), onLoadActions);
		}

		private void loadFreeSpinActions()
		{
			_configService.getConfig(_slotName + MachineModeView.FREE_SPINS_SUFFIX + "_actions", typeof(ResultActions), onLoadActionsFreeSpin);
		}

		private void onloadReelConfigs(IEvent evt)
		{
			ConfigRequestState data = (ConfigRequestState)evt.data;
			ReelConfigs result;
			result = data.returnData as ReelConfigs;
			_model.reelConfigs = result;
			// The reel-config callbacks queue their block removal on the main thread, while the
			// other callbacks remove their blocks directly.
			Loom.QueueOnMainThread(() =>
			{
				removeLoadingBlock("reel_configs");
			}, true);
		}

		private void onloadFreeSpinReelConfigs(IEvent evt)
		{
			ConfigRequestState data = (ConfigRequestState)evt.data;
			ReelConfigs result;
			result = data.returnData as ReelConfigs;
			_model.reelConfigsFreeSpin = result;
			Loom.QueueOnMainThread(() =>
			{
                removeLoadingBlock("freespin_reel_configs");
			}, true);
		}

		private void loadReelConfigs()
		{
			//load reel configs asynchronously
			_configService.getConfig(_slotName + "_reels", typeof(ReelConfigs), onloadReelConfigs);
		}

		private void loadFreeSpinReelConfigs()
		{
			//load reel configs asynchronously
			_configService.getConfig(_slotName + MachineModeView.FREE_SPINS_SUFFIX + "_reels", typeof(ReelConfigs), onloadFreeSpinReelConfigs);
		}

		private void onLoadMathModel(IEvent evt)
		{
			ConfigRequestState data = (ConfigRequestState)evt.data;
			MachineModeDescription result;
			result = data.returnData as MachineModeDescription;			
			// The normal description is also the starting current description. The free-spin
			// callback sets only descriptionFreeSpin.
			_model.descriptionNormal = result;
			_model.description = result;
            removeLoadingBlock("model");
		}

		private void onLoadFreeSpinMathModel(IEvent evt)
		{
			ConfigRequestState data = (ConfigRequestState)evt.data;
			MachineModeDescription result;
			result = data.returnData as MachineModeDescription;			
			_model.descriptionFreeSpin = result;
            removeLoadingBlock("freespin_model");
		}

		private void loadMathModel()
		{
			//load gameplay/type configs asynchronously
			_configService.getConfig(_slotName + "_math", typeof(MachineModeDescription), onLoadMathModel);
		}

		private void loadFreeSpinMathModel()
		{
			//load gameplay/type configs asynchronously
			_configService.getConfig(_slotName + MachineModeView.FREE_SPINS_SUFFIX + "_math", typeof(MachineModeDescription), onLoadFreeSpinMathModel);
		}

		public override void beforeLoad()
		{
			IAssetPack pack;
		    string suiteId = _playerStatsModel.getSlot(_screenKey).suiteId;
			SuiteConfig suiteCfg = _cascadeConfigModel.getSuiteConfigById(suiteId);
            // The suite avatar pack and the celebrations pack are added to assetPacksToRetain
            // before base.beforeLoad runs, so the base sees them.
            if(suiteCfg!=null)
            {
                pack = _assetManager.getAssetPack(suiteCfg.avatarPack);
                assetPacksToRetain.Add(pack);
            }

			pack = _assetManager.getAssetPack("popupsCelebrations");
			assetPacksToRetain.Add(pack);
			base.beforeLoad();
		}

		public override void unload()
		{
			// Only the current description, reel configs and actions are cleared. The free-spin
			// fields and descriptionNormal stay set.
			_model.description = null;
			_model.reelConfigs = null;
			_model.resultActions = null;
			base.unload();
		}
	}
}
