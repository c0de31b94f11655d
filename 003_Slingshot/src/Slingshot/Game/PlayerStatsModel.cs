/*
 * Holds the client-side copy of a player's progress and turns server PlayerStats messages into
 * per-suite and per-slot models. The game config is read first: prepareModelsFromConfig builds a
 * SuiteProgressModel for each configured suite and a SlotModel for each slot, indexed by id.
 * readFromMessage later overwrites their progress from the server and fills XP, wallet, quests,
 * daily free spins and booster state. Because config may arrive after construction, both the model
 * build and onInitialized wait on the config's initialized signal when needed.
 * updateModelsBasedOffXP and updateModelsRevealedStatusToCurrent then recompute unlock state,
 * promo windows and reveal progress, and several changes go out through the injected event
 * dispatcher.
 */
using System.Collections.Generic;
using calvetra.cascade.proto;
using calvetra.cascade.proto.wallet;
using calvetra.cascade.tournaments.entity;
using Slingshot.Rest;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
    public class PlayerStatsModel : BaseModel
    {
        private CascadeConfigModel _gameConfig;
        private string _currentSlot;
        private string _id;
        private XPModel _xp;
        /// <summary>
        /// Starts with every configured suite in config order; after a server read it holds only
        /// the suites the message listed that config also knows.
        /// </summary>
        private List<SuiteProgressModel> _suiteProgress;
        /// <summary>
        /// Suites built from config, keyed by suite id; readFromSuiteProgressArray only accepts
        /// server suites found here.
        /// </summary>
        private Dictionary<string, SuiteProgressModel> _suiteById = new Dictionary<string, SuiteProgressModel>();
        /// <summary>
        /// Slots keyed by id. A free-spin mode id and a suite's transition element id also map
        /// here, the former to the same SlotModel as its base slot, so one model can appear under
        /// two keys.
        /// </summary>
        private Dictionary<string, SlotModel> _slotById = new Dictionary<string, SlotModel>();
        private RideStatusModel _rideStatus;
        private CollectiblesProgressModel _collectiblesModel;
        private ulong _lastBetAmount;
        private int _saveVersion;
        private FirstTimeFlagsModel _firstTimeFlagModel;
        private AgeCheck _ageCheck;
        private UserRating _userRating;
        private ulong _bonusCollectionFrequency;
        private ulong _bonusCollectionEndTime;
        private List<QuestStatus> _questsStatusList;
        /// <summary>
        /// Read and written only through the two limitedSuiteId overloads.
        /// </summary>
        private string _limitedSuiteId = null;
        private uint _numDailyFreeSpins = 0;
        /// <summary>
        /// Time of the last daily free spin refill or claim, on the same clock as ServerTime's
        /// epoch time, which readFromMessage compares it against.
        /// </summary>
        private ulong _lastDailyFreeSpinClaimEpoch = 0;
        private uint _globalBetMultiplierDailyFreeSpin = 0;
        /// <summary>
        /// Stays null until the setter or a message supplies one; activeBoosterId treats null as no
        /// active booster.
        /// </summary>
        private BoosterState _boosterState = null;
        private List<UnclaimedBoosterPack> _unclaimedBoosterPacks;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher eventDispatcher { get; set; }

        [Inject]
        public BasePlayerModel _basePlayerModel { get; set; }

        [Inject]
        public PromotionsModel _promotionsModel { get; set; }

        public PlayerStatsModel(CascadeConfigModel gameConfig, FirstTimeConfigModel firstTimeConfigModel = null) : base()
        {
            _gameConfig = gameConfig;
            _xp = new XPModel();
            _suiteProgress = new List<SuiteProgressModel>();
            _rideStatus = new RideStatusModel();
            _firstTimeFlagModel = new FirstTimeFlagsModel(firstTimeConfigModel);
            _collectiblesModel = new CollectiblesProgressModel();
            _questsStatusList = new List<QuestStatus>();
            _unclaimedBoosterPacks = new List<UnclaimedBoosterPack>();

            // Config may still be loading. In that case the suite and slot models are built once
            // its initialized signal fires, so getSlot and getSuiteProgress return null until
            // then.
            if(_gameConfig.isInitialized)
            {
                prepareModelsFromConfig();
            }
            else
            {
                _gameConfig.initializedSignal.AddOnce(prepareModelsFromConfig);
            }

            // The signal belongs to the base model and may not exist yet, so it is created before
            // onInitialized is registered once on it.
            if(this._initializedSignal == null)
            {
                this._initializedSignal = new Signal();
            }

            this._initializedSignal.AddOnce(onInitialized);
        }

        /// <summary>
        /// Swaps in a new config and rebuilds the models from it before asking for fresh player
        /// stats, so the server reply lands on models built from this config. Unlike the other
        /// dispatches in this class, eventDispatcher is not null-checked here, so this must only be
        /// called after injection.
        /// </summary>
        public void setCascadeConfigModel(CascadeConfigModel gameConfig)
        {
            _gameConfig = gameConfig;
            prepareModelsFromConfig();

            //dispatch to get the player stats now that the config is ready
            eventDispatcher.Dispatch("GetPlayerStats", new RestServiceCommandEvent("GetPlayerStats"));
        }

        public string id {
            set {_id = value;}
            get {return _id;}
        }

        public XPModel xp {
            set { _xp = value; }
            get { return _xp; }
        }

        public uint getLevel {
            get { return _xp.level; }
        }

        public uint numDailyFreeSpins {
            set
            { 
                _numDailyFreeSpins = value;
            }
            get 
            { 
                return _numDailyFreeSpins; 
            }
        }

        public ulong lastDailyFreeSpinClaimEpoch {
            get 
            { 
                return _lastDailyFreeSpinClaimEpoch; 
            }
        }

        public uint globalBetMultiplierDailyFreeSpin {
            get 
            { 
                return _globalBetMultiplierDailyFreeSpin; 
            }
        }

        public ulong lastBetAmount {
            set {
                _lastBetAmount = value;
            }
            get {
                return _lastBetAmount;
            }
        }

        /// <summary>
        /// The setter creates the booster state on first use. The getter returns null both when
        /// there is no state and when its id is empty, so callers need only a null check.
        /// readFromMessage replaces the whole state and drops an id set here.
        /// </summary>
        public string activeBoosterId {
            set { 
                if(_boosterState == null)
                {
                    _boosterState = new BoosterState();
                }
                _boosterState.id = value; 
            }
            get {
                if(_boosterState != null && !string.IsNullOrEmpty(_boosterState.id))
                {
                    return _boosterState.id;
                }
                return null;
            }
        }

        public string ftueBoosterPackName {
            get {
                return _gameConfig.bootstrapConfig.boosterSeedConfig.ftuePackName;
            }
        }

        public List<SuiteProgressModel> suiteProgress {
            get { return _suiteProgress; }
        }

        public RideStatusModel rideStatus {
            set { _rideStatus = value; }
            get { return _rideStatus; }
        }

        public CollectiblesProgressModel collectiblesProgress {
            get { return _collectiblesModel; }
        }

        public int saveVersion {
            set { _saveVersion = value; }
            get { return _saveVersion; }
        }

        public FirstTimeFlagsModel firstTimeFlagModel {
            get { return _firstTimeFlagModel; }
        }

        public ulong bonusCollectionFrequency {
            set { _bonusCollectionFrequency = value; }
            get { return _bonusCollectionFrequency; }
        }

        public ulong bonusCollectionEndTime {
            set { _bonusCollectionEndTime = value; }
            get { return _bonusCollectionEndTime; }
        }

        public AgeCheck ageCheck {
            get {return _ageCheck;}
            set {_ageCheck = value;}
        }

        public UserRating userRating {
            get {return _userRating;}
            set {_userRating = value;}
        }

        /// <summary>
        /// True when the current XP level is at least the configured minimum; for example, level 4
        /// with a minimum of 5 is not eligible.
        /// </summary>
        public bool isEligibleForBoosters
        {
            get {
                return (getLevel >= _gameConfig.bootstrapConfig.boosterSeedConfig.minEligibleLevel);
            }
        }

        /// <summary>
        /// Returns true when any stored status for this quest id is in_progress; an unknown quest
        /// id, or one with any other status, gives false.
        /// </summary>
        public bool isQuestInPendingClaim(string questId)
        {
            int number = _questsStatusList.Count;
            for(int i=0; i<number; ++i)
            {
                if (questId == _questsStatusList[i].quest_id)
                {
                    if ("in_progress" == _questsStatusList[i].status)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Getter and setter are separate overloads of the same name rather than a property.
        /// </summary>
        public string limitedSuiteId()
        {
            return _limitedSuiteId;
        }

        public void limitedSuiteId(string suiteId)
        {
            _limitedSuiteId = suiteId;
        }

        /// <summary>
        /// Applies a full PlayerStats message. Most sections are replaced or reset when absent.
        /// </summary>
        public void readFromMessage(PlayerStats playerStats)
        {
            // Compared before id is overwritten, so a switch to another account clears the old
            // tournament history further down, before the new finished tournaments are dispatched.
            bool idChanged = id != playerStats.id;
            id = playerStats.id;

            if(playerStats.xp != null)
            {
                // Values are copied into the existing XPModel, which keeps the max XP and max
                // level that onInitialized set on it; a missing xp section instead installs a
                // fresh XPModel without them.
                xp.level = playerStats.xp.level;
                xp.points = playerStats.xp.points;
            }
            else
            {
                _xp = new XPModel();
            }

            if(playerStats.ageCheck != null)
            {
                ageCheck = playerStats.ageCheck;
            }
            else
            {
                ageCheck = null;
            }

            // Suite and slot progress is always rebuilt, even from an empty list, which leaves
            // suiteProgress empty.
            readFromSuiteProgressArray(playerStats.suiteProgress);

            // Zero or negative revisions are stored as 0.
            if(playerStats.saveRevision > 0)
            {
                saveVersion = playerStats.saveRevision;
            }
            else
            {
                saveVersion = 0;
            }

            if(playerStats.userRating != null)
            {
                userRating = playerStats.userRating;
            }
            else
            {
                userRating = null;
            }

            if(playerStats.rideStatus != null)
            {
                rideStatus.readFromMessage(playerStats.rideStatus);
            }
            else
            {
                rideStatus = new RideStatusModel();
            }

            // A null list and an empty list are both passed on as null.
            if (playerStats.firstTimeFlags != null && playerStats.firstTimeFlags.Count > 0)
            {
                firstTimeFlagModel.setFlags(playerStats.firstTimeFlags);
            }
            else
            {
                firstTimeFlagModel.setFlags(null);
            }

            if(playerStats.collectiblesProgress != null)
            {
                _collectiblesModel.readFromMessage(playerStats.collectiblesProgress);
            }
            else
            {
                _collectiblesModel = new CollectiblesProgressModel();
            }

            if (idChanged && eventDispatcher != null)
            {
                eventDispatcher.Dispatch("TournamentsContextEvent_ClearTournamentHistory");
            }

            // Entries are copied into a new list that the event carries to the tournaments
            // handler; with no dispatcher the history is skipped.
            if (playerStats.finishedTournaments.Count > 0 && eventDispatcher != null)
            {
                List<FinishedTournament> ftGenericList = new List<FinishedTournament>();

                foreach (FinishedTournament item in playerStats.finishedTournaments)
                {
                    ftGenericList.Add(item);
                }

                eventDispatcher.Dispatch("TournamentsContextEvent_ProcessTournamentsHistory",
                    TournamentsContextEvent.updateTournamentHistory(ftGenericList));
            }

            // Bonus collection values, like lastBetAmount below, keep their previous value when
            // the message leaves them unspecified.
            if(playerStats.bonusCollectionFrequencySpecified)
            {
                _bonusCollectionFrequency = playerStats.bonusCollectionFrequency;
            }

            if(playerStats.bonusCollectionEndTimeSpecified)
            {
                _bonusCollectionEndTime = playerStats.bonusCollectionEndTime;
            }

            // Populate the local Quest Status List The server sends a complete list of active Quests
            if(playerStats.questStatuses.Count>0)
            {
                // The previous entries are replaced by the list from the message.
                _questsStatusList.Clear();
                // An empty list in the message leaves the stored statuses untouched instead of
                // clearing them.
                foreach(QuestStatus item in playerStats.questStatuses)
                {
                    _questsStatusList.Add(item);
                }
            }

            if(playerStats.lastBetAmountSpecified)
            {
                lastBetAmount = playerStats.lastBetAmount;
            }

            // The server count is taken first, but the epoch check below can override it with the
            // configured daily amount.
            if(playerStats.numDailyFreeSpinsRemainingSpecified)
            {
                _numDailyFreeSpins = playerStats.numDailyFreeSpinsRemaining;
            }
            ulong currentEpoch = (ulong)ServerTime.Instance.GetServerEpochTime();
            if(playerStats.lastDailyFreeSpinClaimEpochSpecified)
            {
                _lastDailyFreeSpinClaimEpoch = playerStats.lastDailyFreeSpinClaimEpoch;
                // A gap above 86400000 (a day counted in milliseconds) since the last claim
                // refills the spins from config and restarts the window at now. The subtraction is
                // unsigned, so a claim time later than now wraps to a huge value and also triggers
                // the refill. Example: last claim 1000 and now 86401001 give a gap of 86400001, so
                // the spins reset.
                if((currentEpoch - _lastDailyFreeSpinClaimEpoch) > 86400000UL)
                {   
                    _numDailyFreeSpins = _gameConfig.config.numDailyFreeSpins;
                    _lastDailyFreeSpinClaimEpoch = currentEpoch;
                }
            }
            else
            {
                // With no claim time from the server, the player is treated as starting a fresh
                // day now.
                _numDailyFreeSpins = _gameConfig.config.numDailyFreeSpins;
                _lastDailyFreeSpinClaimEpoch = currentEpoch;
            }

            // Read from the game config, not the player message, and kept unchanged when the
            // config leaves it unspecified.
            if(_gameConfig.config.globalBetMultiplierDailyFreeSpinsSpecified)
            {
                _globalBetMultiplierDailyFreeSpin = _gameConfig.config.globalBetMultiplierDailyFreeSpins;
            }

            if(playerStats.boosterState != null)
            {
               _boosterState = playerStats.boosterState;
            }            
            else
            {
                _boosterState = null;
            }

            if(playerStats.unclaimedBoosterPacks.Count > 0)
            {
                // The previous entries are replaced by the list from the message.
                _unclaimedBoosterPacks.Clear();
                // As with quests, an empty list keeps the previous packs.
                foreach(UnclaimedBoosterPack item in playerStats.unclaimedBoosterPacks)
                {
                    _unclaimedBoosterPacks.Add(item);
                }
            }

            // Without a wallet section the base player's balances are left as they were.
            if(playerStats.wallet != null)
            {
                populateWallet(playerStats.wallet.currencies);
            }

            // Both models are marked initialized at the very end, after every section above has
            // been applied.
            _basePlayerModel.setInitialized();
            setInitialized();
        }

        /// <summary>
        /// Routes each currency by type. COINS goes to coins unchanged, DIAMONDS is cast to ulong,
        /// and any other type is treated as a booster id whose balance, cast to uint, becomes that
        /// booster's count. A repeated type overwrites the earlier entry, so the last one wins.
        /// </summary>
        private void populateWallet(List<Currency> currencies)
        {
            for(int i = 0; i < currencies.Count; i++)
            {
                switch(currencies[i].currencyType)
                {
                    case "COINS":
                        _basePlayerModel.coins = currencies[i].balance;
                        break;
                    case "DIAMONDS":
                        _basePlayerModel.diamonds = (ulong)currencies[i].balance;
                        break;
                    default:
                        _basePlayerModel.setBoosterCount(currencies[i].currencyType, (uint)currencies[i].balance);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds suite progress from the server list. Slot flags are reset first, so slots
        /// absent from the message end up unpersisted with no bonus state. Each server suite is
        /// then matched by id to its config-built model. Unknown suite ids and unknown slot ids are
        /// skipped, and matching slots are updated and marked persisted. A free-spin mode id
        /// resolves to its base slot's model.
        /// </summary>
        private void readFromSuiteProgressArray(List<SuiteProgress> suiteProgressArray)
        {
            _suiteProgress = new List<SuiteProgressModel>();
            resetSlotModelProgress();

            SuiteProgressModel suiteProgress;
            foreach(SuiteProgress serverSuiteData in suiteProgressArray)
            {
                suiteProgress = getSuiteProgress(serverSuiteData.id);
                if(suiteProgress == null)
                {
                    continue;
                }

                suiteProgress.readFromMessage(serverSuiteData);
                _suiteProgress.Add(suiteProgress);

                foreach(SlotMachine slotMachine in serverSuiteData.slots)
                {
                    SlotModel slotModel = getSlot(slotMachine.slotId);
                    if(slotModel != null)
                    {
                        slotModel.readFromMessage(slotMachine);
                        slotModel.persisted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a SuiteProgressModel for each configured suite that has a SuiteConfig and a
        /// SlotModel for each of its slots, in config order. The id maps are recreated, but suites
        /// are appended to the existing suiteProgress list. Dictionary.Add throws on a repeated
        /// slot, transition element or suite id.
        /// </summary>
        public void prepareModelsFromConfig()
        {
            _slotById = new Dictionary<string, SlotModel>();
            _suiteById = new Dictionary<string, SuiteProgressModel>();

            SuiteProgressModel suiteModel;
            foreach(string suiteId in _gameConfig.suiteIds)
            {
                suiteModel = new SuiteProgressModel();
                suiteModel.id = suiteId;

                SuiteConfig suiteConfig = _gameConfig.getSuiteConfigById(suiteId);

                if(suiteConfig != null)
                {
                    suiteModel.avatarPack = suiteConfig.avatarPack;

                    SlotModel slotModel;
                    foreach(SlotConfig slotConfig in suiteConfig.slots)
                    {
                        slotModel = new SlotModel();
                        slotModel.id = slotConfig.id;
                        slotModel.suiteId = suiteId;
                        // Each slot reports its own unlock through the achievement event handler.
                        slotModel.slotUnlocked.AddListener(triggerSlotUnlockAchievementEvent);
                        slotModel.themeColor = slotConfig.themeColor;
                        slotModel.unlockAtLevel = slotConfig.unlockLevel;

                        // totalProgress is the span of levels between the previous slot's unlock
                        // and this one, with an unlock level of 1 counted as 0. Example: previous
                        // slot at level 1 and this one at 5 give 5; previous at 5 and this one at
                        // 12 give 7. If the previous slot is not in slotById yet, the span starts
                        // from 0.
                        string previousSlotId = CascadeUtils.getPreviousSlot(_gameConfig, slotModel);
                        if (previousSlotId != null)
                        {
                            uint previousUnlock = 0;

                            if(_slotById.ContainsKey(previousSlotId))
                            {
                                // this is the level from which we start
                                previousUnlock = _slotById[previousSlotId].unlockAtLevel == 1 ? 0 : _slotById[previousSlotId].unlockAtLevel;
                            }
                            // totalProgress is the XP it took compared to previous unlock and how long will it last.
                            slotModel.totalProgress = slotModel.unlockAtLevel - previousUnlock;
                            slotModel.slotLevelValue = slotModel.unlockAtLevel - previousUnlock;
                        }
                        else
                        {
                            // The first slot's span runs from level 0, and its slotLevelValue is
                            // left unset.
                            slotModel.totalProgress = slotModel.unlockAtLevel;
                        }

                        // Slot asset data
                        slotModel.addPack(slotConfig.betcontrolsPack);
                        slotModel.addPack(slotConfig.resourcesPack);
                        slotModel.addPack(slotConfig.layoutPack);

                        if (slotConfig.rainingMoneyConfig != null)
                        {
                            slotModel.addPack(slotConfig.rainingMoneyConfig.bonusPanelsPack);
                            slotModel.addPack(slotConfig.rainingMoneyConfig.collectionsPack);
                            slotModel.addPack(slotConfig.rainingMoneyConfig.layoutPack);
                            slotModel.addPack(slotConfig.rainingMoneyConfig.resourcesPack);
                        }

                        if (slotConfig.freespinSlotConfig != null)
                        {
                            slotModel.addPack(slotConfig.freespinSlotConfig.bonusPanelsPack);
                        }

                        suiteModel.slotIds.Add(slotModel.id);
                        suiteModel.slots.Add(slotModel);
                        _slotById.Add(slotModel.id, slotModel);

						// Add freespin mode to the same model so we don't need to jump through means to get is when needed.
                        if (slotConfig.freespinSlotConfig != null)
                        {
                            // Uses the indexer rather than Add, so the alias overwrites any
                            // existing entry instead of throwing.
                            _slotById[slotConfig.freespinSlotConfig.id] = slotModel;
                        }
                    }

                    if(suiteConfig.transitionElement != null)
                    {
                        // The transition element follows the suite's last slot, and its span is
                        // its unlock level minus that slot's unlock level, so 20 after a slot at
                        // 15 gives 5. The span uses the configured unlockLevel even when
                        // unlockLevelSpecified is false, in which case unlockAtLevel is left
                        // unset. The element goes only into slotById, not the suite's slots list,
                        // so loops over suite slots skip it.
                        SlotModel previousSlotModel = suiteModel.slots[suiteModel.slotIds.size - 1];
                        suiteModel.comingSoonElement = new SlotModel();
                        suiteModel.comingSoonElement.id = suiteConfig.transitionElement.id;
                        suiteModel.comingSoonElement.suiteId = suiteId;

                        if (suiteConfig.transitionElement.unlockLevelSpecified)
                        {
                            suiteModel.comingSoonElement.unlockAtLevel = suiteConfig.transitionElement.unlockLevel;
                        }
                        suiteModel.comingSoonElement.totalProgress = suiteConfig.transitionElement.unlockLevel - previousSlotModel.unlockAtLevel;
                        suiteModel.comingSoonElement.slotLevelValue = suiteModel.comingSoonElement.totalProgress;
                        suiteModel.comingSoonElement.isTransitionElement = true;
                        
                        _slotById.Add(suiteConfig.transitionElement.id, suiteModel.comingSoonElement);
                    }

                    // Suites with no SuiteConfig are neither listed nor indexed, so server
                    // progress for them is dropped later.
                    _suiteProgress.Add(suiteModel);
                    _suiteById.Add(suiteModel.id, suiteModel);
                }
            }
        }


        /// <summary>
        /// Marks every indexed slot as not persisted and clears its bonus state. An
        /// xpLevelOnSlotExit of -1 means no exit level is recorded, so initSlotModelFromPreviousXp
        /// falls back to the current XP level. Aliased models are reset once per key.
        /// </summary>
        public void resetSlotModelProgress()
        {
            foreach(KeyValuePair<string, SlotModel> model in _slotById)
            {
                model.Value.xpLevelOnSlotExit = -1;
                model.Value.bonusModeState = null;
                model.Value.persisted = false;
            }
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public SuiteProgressModel getSuiteProgress(string id)
        {
            return _suiteById.ContainsKey(id) ? _suiteById[id] : null;
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public SlotModel getSlot(string id)
        {
            return _slotById.ContainsKey(id) ? _slotById[id] : null;
        }

        /// <summary>
        /// Sets each configured slot's unlocked flag from the current XP level and fills progress
        /// for unlocked ones, while locked slots keep their progress. It then stamps promo start
        /// and end times from limited suites: one slot when SlotId is set, otherwise every slot of
        /// SuiteId. It returns false and stops at the first limited suite whose suite id config
        /// does not know; slots stamped before that keep their times.
        /// </summary>
        public bool updateModelsBasedOffXP()
        {
            List<string> suiteSlotIds;
            SlotModel slotModel;
            string slotId;

            foreach(string suiteId in _gameConfig.suiteIds)
            {
                suiteSlotIds = _gameConfig.getSuiteSlotIds(suiteId);

                if (suiteSlotIds != null)
                {
                    for(int j=0; j<suiteSlotIds.Count; ++j)
                    {
                        slotId = suiteSlotIds[j];
                        slotModel = _slotById.ContainsKey(slotId) ? _slotById[slotId] : null;

                        if (slotModel != null && xp != null)
                        {
                            // A slot unlocks once its level is reached, so unlockAtLevel 5 is
                            // unlocked at level 5 but not at 4.
                            slotModel.isUnlocked = slotModel.unlockAtLevel <= xp.level;

                            if (slotModel.isUnlocked)
                            {
                                slotModel.progressUnlocked = slotModel.totalProgress;
                            }
                        }
                    }
                }
            }

            //Put check for Limited Suites
            if(_promotionsModel.LimitedSuitesPresent())
            {
                List<LimitedSuiteModel> limitedSuites = _promotionsModel.LimitedSuites;
                SlotModel slotModel_ = null;
                string slotId_ = null;
                
                for(int i=0; i<limitedSuites.Count; ++i)
                {
                    if(limitedSuites[i].SlotId != null)
                    {
                        slotId_ = limitedSuites[i].SlotId;
                        slotModel_ = _slotById.ContainsKey(slotId_) ? _slotById[slotId_] : null;
                        if (slotModel_ != null)
                        {
                            slotModel_.promoStartTime = limitedSuites[i].StartTime;
                            slotModel_.promoEndTime = limitedSuites[i].EndTime;
                        }
                    }
                    else
                    {
                        suiteSlotIds = _gameConfig.getSuiteSlotIds(limitedSuites[i].SuiteId);

                        if (suiteSlotIds == null)
                        {
                            return false;
                        }
                        else
                        {
                            //All slots of this Suite will get these promo parameters
                            for(int j=0; j<suiteSlotIds.Count; ++j)
                            {
                                slotModel_ = _slotById.ContainsKey(suiteSlotIds[j]) ? _slotById[suiteSlotIds[j]] : null;
                                if (slotModel_ != null)
                                {
                                    slotModel_.promoStartTime = limitedSuites[i].StartTime;
                                    slotModel_.promoEndTime = limitedSuites[i].EndTime;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Dispatches an unlock achievement for every configured slot currently marked unlocked, in
        /// config order; slots without a model are skipped.
        /// </summary>
        public void triggerAllSlotUnlockedAchievements()
        {
            List<string> suiteSlotIds;
            string slotId;
            SlotModel slotModel;

            foreach (string suiteId in _gameConfig.suiteIds)
            {
                suiteSlotIds = _gameConfig.getSuiteSlotIds(suiteId);

                if (suiteSlotIds != null)
                {
                    for (int j = 0; j < suiteSlotIds.Count; ++j)
                    {
                        slotId = suiteSlotIds[j];
                        slotModel = _slotById.ContainsKey(slotId) ? _slotById[slotId] : null;

                        if (slotModel == null)
                        {
                            continue;
                        }

                        if (slotModel.isUnlocked)
                        {
                            triggerSlotUnlockAchievementEvent(suiteSlotIds[j]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes progressUnlocked for every entry of slotById, including transition elements
        /// and free-spin aliases; an alias makes the same model be processed twice. A slot with no
        /// previous slot takes the XP level directly, and one whose previous slot has no model is
        /// left unchanged.
        /// </summary>
        public void updateModelsRevealedStatusToCurrent()
        {
            SlotModel slotModel;
            foreach (KeyValuePair<string, SlotModel> model in _slotById)
            {
                slotModel = model.Value;

                string previousSlotId = CascadeUtils.getPreviousSlot(_gameConfig, slotModel);

                if (previousSlotId != null)
                {
                    SlotModel previousSlotModel = _slotById.ContainsKey(previousSlotId) ? _slotById[previousSlotId] : null;

                    if (previousSlotModel != null)
                    {
                        initSlotModelFromPreviousXp(slotModel, previousSlotModel);
                    }
                }
                else
                {
                    slotModel.progressUnlocked = xp.level;
                }
            }
        }

        /// <summary>
        /// Derives how far toSlot's progress bar has filled: full once the level reaches its
        /// unlock, 0 while the previous slot is still locked, and otherwise the levels gained since
        /// the previous unlock. It uses the level recorded on slot exit if there is one, else the
        /// current level.
        /// </summary>
        private void initSlotModelFromPreviousXp(SlotModel toSlot, SlotModel fromSlot)
        {
            int xp = toSlot.xpLevelOnSlotExit == -1 ? (int)this.xp.level : toSlot.xpLevelOnSlotExit;
            uint progressUnlocked = 0;

            if (xp >= toSlot.unlockAtLevel)
            {
                toSlot.progressUnlocked = toSlot.totalProgress;
                return;
            }

            if (fromSlot.unlockAtLevel > xp)
            {
                toSlot.progressUnlocked = 0;
                return;
            }

            // levelValue never changes inside the loop. The loop counts progressUnlocked up until
            // the scaled step exceeds levelValue, and the decrement below undoes the last step.
            // When slotLevelValue equals totalProgress the scale is 1, so the result is
            // levelValue. Example: previous unlock 5, this unlock 12 and level 9 give levelValue
            // 4; the loop stops at 5, and progress is 4 of 7.
            for(long levelValue = xp - (fromSlot.unlockAtLevel <= 1 ? 0 : fromSlot.unlockAtLevel);
                levelValue >= (int)(toSlot.slotLevelValue / toSlot.totalProgress) * progressUnlocked; 
                progressUnlocked++){

            }

            toSlot.progressUnlocked = --progressUnlocked;
        }

        /// <summary>
        /// When config is ready, refreshes slot reveal progress and takes max XP and max level from
        /// the last entry of xpLevels, which must not be empty. Otherwise it re-runs once when
        /// config finishes initializing.
        /// </summary>
        protected void onInitialized()
        {
            if (_gameConfig.isInitialized)
            {
                updateModelsRevealedStatusToCurrent();
                
                List<XPLevelConfig> levels = _gameConfig.config.xpLevels;
                XPLevelConfig lastLevel = levels[levels.Count - 1];
                ulong maxLevelXP = lastLevel.xpToNextLevel;
                _xp.setMaxXP(maxLevelXP);
                _xp.maxLevel = lastLevel.level;
            }
            else
            {
                _gameConfig.initializedSignal.AddOnce(onInitialized);
            }
        }

        /// <summary>
        /// Null when config has no suite for the slot or no progress model exists for that suite.
        /// </summary>
        public SuiteProgressModel getSuiteForSlot(string slotId)
        {
            SuiteConfig suiteConfig = _gameConfig.getSuiteForSlot(slotId);
            if(suiteConfig == null)
            {
                return null;
            }
            return getSuiteProgress(suiteConfig.id);
        }
        /// <summary>
        /// The achievement id is the slot id plus _unlock, with a count of 1; nothing is sent
        /// before the dispatcher is injected.
        /// </summary>
        private void triggerSlotUnlockAchievementEvent(string slotId)
        {
            if (eventDispatcher != null)
            {
                eventDispatcher.Dispatch("AchievementContextEvent_TRIGGER_ACHIEVEMENT", AchievementsContextEvent.triggerAchievementEvent(slotId + "_unlock", 1));
            }
        }

        public Dictionary<string, SuiteProgressModel> suiteById
        {
            get { return _suiteById; }
        }

        public string currentSlot
        {
            get { return _currentSlot; }
            set { _currentSlot = value; }
        }

        /// <summary>
        /// True when a suite with this id is listed and at least one of its slots is unlocked; an
        /// unlisted suite gives false.
        /// </summary>
        public bool hasSuiteProgress(string suiteId)
        {
            for (int i = 0; i < _suiteProgress.Count; i++)
            {
                if (_suiteProgress[i].id == suiteId)
                {
                    for (int j = 0; j < _suiteProgress[i].slots.size; j++)
                    {
                        if (_suiteProgress[i].slots[j].isUnlocked)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Walks suites from last to first and returns the first one holding any slot with complete
        /// star progress; if none does, it returns the last suite's id. With an empty suite list,
        /// the fallback index is -1 and the call throws.
        /// </summary>
        public string getLatestSuiteUnlocked()
        {
            // we go from the latest suite and retrive the latest complete suite
            for (int i = _suiteProgress.Count - 1; i >= 0; i--)
            {
                for (int j = _suiteProgress[i].slots.size - 1; j >= 0 ; j--)
                {
                    if (_suiteProgress[i].slots[j].isStarsProgressComplete)
                    {
                        return _suiteProgress[i].id;
                    }
                }
            }

            // if there are no completed suite, return the last one
            return _suiteProgress[_suiteProgress.Count - 1].id;
        }

        /// <summary>
        /// Returns the live list, so changes made by callers alter this model's state.
        /// </summary>
        public List<QuestStatus> getQuestsStatusList()
        {
            return _questsStatusList;
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same quest id;
        /// isQuestInPendingClaim checks every entry.
        /// </summary>
        public void addQuestStatus(QuestStatus item)
        {
            _questsStatusList.Add(item);
        }

        /// <summary>
        /// Same search as getLatestSuiteUnlocked, returning the model instead of its id.
        /// </summary>
        public SuiteProgressModel getLatestSuiteUnlockedModel()
        {
            // we go from the latest suite and retrive the latest complete suite
            for (int i = _suiteProgress.Count - 1; i >= 0; i--)
            {
                for (int j = _suiteProgress[i].slots.size - 1; j >= 0 ; j--)
                {
                    if (_suiteProgress[i].slots[j].isStarsProgressComplete)
                    {
                        return _suiteProgress[i];
                    }
                }
            }

            // if there are no completed suite, return the last one
            return _suiteProgress[_suiteProgress.Count - 1];
        }

        /// <summary>
        /// Never goes below zero, so calls made with no spins left do nothing.
        /// </summary>
        public void onDoneWithOneDailyFreeSpin()
        {
            if(_numDailyFreeSpins>0)
            {
                _numDailyFreeSpins--;
            }            
        }

        /// <summary>
        /// Free spins won during a daily free spin are added to the remaining daily count.
        /// </summary>
        public void onFreeSpinsEarnedDuringDailyFreeSpin(uint numFreeSpinsAwarded)
        {
            _numDailyFreeSpins+=numFreeSpinsAwarded;
        }

        public List<UnclaimedBoosterPack> unclaimedBoosterPacks 
        {
            get
            {
                return _unclaimedBoosterPacks;
            }
        }

        public bool hasUnclaimedBoosterPacks()
        {   
            return unclaimedBoosterPacks != null ? unclaimedBoosterPacks.Count > 0 : false;
        }

        /// <summary>
        /// Removes the oldest pack, the one at index 0, and does nothing when the list is empty.
        /// </summary>
        public void popUnclaimedBoosterPack()
        {
            if(unclaimedBoosterPacks.Count > 0)
            {
                unclaimedBoosterPacks.RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns the first still-locked slot, in list order, of the suite chosen by
        /// getLatestSuiteUnlocked, or null when all its slots are unlocked.
        /// </summary>
        public string getLatestLockedSlot()
        {
            string latestSuiteUnlocked = getLatestSuiteUnlocked();
            foreach(SuiteProgressModel suite in _suiteProgress)
            {
                if(latestSuiteUnlocked == suite.id)
                {
                    foreach(SlotModel slot in suite.slots)
                    {
                        if(!slot.isUnlocked)
                        {
                            return slot.id;
                        }
                    }
                }
            }
            return null;
        }
    }
}
