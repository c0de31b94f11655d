/*
 * Holds the client state of one slot machine: lock state, progress, required packs, bonus mode
 * data, promotion window and display settings. Unlocking raises slotUnlocked once, on the change
 * from locked to unlocked, and marks the slot new; every write of isUnlocked raises
 * lockStateUpdated. Bonus mode state is kept in two fields, one for daily free spins and one for
 * regular play, and isDailyFreeSpin decides which one bonusModeState reads and writes.
 * readFromMessage refreshes the new flag and bonus data from a SlotMachine message, and
 * isPromotionActive tests server time against the promotion window.
 */
namespace Slingshot.Game 
{
    public class SlotModel
    {
        private string _id = "s1g1m1";
        private uint _slotLevelValue = 0;
        private bool _isUnlocked = false;
        private bool _persisted = false;
        private bool _isNew = false;
        private uint _unlockAtLevel = 1;
        private uint _progressUnlocked = 0;
        private uint _totalProgress = 0;
        private BetterList<string> _requiredPacks;
        private int _xpLevelOnSlotExit = -1;
        private string _themeColor = null;
        private uint _loadingTextIndex = 1;
        private string _suiteId = null;
        private bool _isTransitionElement = false;
        private bool _isDailyFreeSpin = false;
        BonusModeStateData _bonusModeState = null;
        BonusModeResumeType _bonusModeResumeType;
        BonusModeProgressionState _bonusModeProgressionState;
        BonusModeStateData _dailyFreeSpinBonusModeState = null;
        System.DateTime _promoStartTime = new System.DateTime();
        System.DateTime _promoEndTime = new System.DateTime();
        global::strange.extensions.signal.impl.Signal<string> _slotUnlocked = new global::strange.extensions.signal.impl.Signal<string>();
        global::strange.extensions.signal.impl.Signal _lockStateUpdated = new global::strange.extensions.signal.impl.Signal();

        public SlotModel()
        {
            _requiredPacks = new BetterList<string>();
        }

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public uint unlockAtLevel
        {
            get { return _unlockAtLevel; }
            set { _unlockAtLevel = value; }
        }

        public bool isUnlocked
        {
            get { return _isUnlocked; }
            set
            {
                // slotUnlocked fires only on a locked-to-unlocked change and before _isUnlocked is
                // written, so a listener that reads isUnlocked inside the handler still sees
                // false.
                if (!_isUnlocked && value)
                {
                    _slotUnlocked.Dispatch(id);
                    _isNew = true; // A slot that has been unlocked should be set to new.
                }
                _isUnlocked = value;
                // lockStateUpdated fires on every write, even when the value is unchanged.
                lockStateUpdated.Dispatch();
            }
        }

        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        public uint progressUnlocked
        {
            get { return _progressUnlocked; }
            set { _progressUnlocked = value; }
        }

        public global::strange.extensions.signal.impl.Signal<string> slotUnlocked
        {
            get { return _slotUnlocked; }
        }

        public global::strange.extensions.signal.impl.Signal lockStateUpdated
        {
            get { return _lockStateUpdated; }
        }

        public BonusModeStateData bonusModeState
        {
            get
            {
                // Changing isDailyFreeSpin switches which stored state is seen; neither state is
                // copied into the other.
                return isDailyFreeSpin ? _dailyFreeSpinBonusModeState : _bonusModeState;
            }
            set
            {
                if (isDailyFreeSpin)
                    _dailyFreeSpinBonusModeState = value;
                else
                    _bonusModeState = value;
            }
        }

        public void addPack(string packName)
        {
            // No duplicate check is made here, so the same pack can be added twice.
            _requiredPacks.Add(packName);
        }

        /// <summary>
        /// Returns the live list, so changes made by callers affect this model.
        /// </summary>
        public BetterList<string> requiredPacks
        {
            get { return _requiredPacks; }
        }

        public bool persisted
        {
            get { return _persisted; }
            set { _persisted = value; }
        }

        public uint totalProgress
        {
            get { return _totalProgress; }
            set { _totalProgress = value; }
        }

        public bool isStarsProgressComplete
        {
            get 
            {
                // With the default total of 0, this is true from the start.
                if (_progressUnlocked >= _totalProgress)
                {
                    return true;
                }
                return false;
            }
        }

        public int xpLevelOnSlotExit
        {
            get { return _xpLevelOnSlotExit; }
            set { _xpLevelOnSlotExit = value; }
        }

        public uint slotLevelValue
        {
            get { return _slotLevelValue; }
            set { _slotLevelValue = value; }
        }

        public string themeColor
        {
            get { return _themeColor; }
            set { _themeColor = value; }
        }

        public uint loadingTextIndex
        {
            get { return _loadingTextIndex; }
            set { _loadingTextIndex = value; }
        }

        public string suiteId
        {
            get { return _suiteId; }
            set { _suiteId = value; }
        }

        public bool isTransitionElement
        {
            get { return _isTransitionElement; }
            set { _isTransitionElement = value; }
        }

        public bool isDailyFreeSpin
        {
            get { return _isDailyFreeSpin; }
            set { _isDailyFreeSpin = value; }
        }

        public System.DateTime promoStartTime
        {
            get { return _promoStartTime; }
            set { _promoStartTime = value; }
        }

        public System.DateTime promoEndTime
        {
            get { return _promoEndTime; }
            set { _promoEndTime = value; }
        }

        public BonusModeResumeType bonusModeResumeType
        {
            get { return _bonusModeResumeType; }
            set { _bonusModeResumeType = value; }
        }

        public BonusModeProgressionState bonusModeProgressionState
        {
            get { return _bonusModeProgressionState; }
            set { _bonusModeProgressionState = value; }
        }

        public void readFromMessage(calvetra.cascade.proto.SlotMachine slotMachine)
        {
            isNew = slotMachine.newSlot;

            // The resume type resets to REGULAR on each read and becomes INCOMPLETE only when the
            // message carries bonus mode state. Without that state, the stored bonus state is left
            // untouched.
            bonusModeResumeType = BonusModeResumeType.REGULAR;

            if (slotMachine.bonus_mode_state != null)
            {
                // The state object is created in whichever field isDailyFreeSpin selects at this
                // moment, then filled from the proto.
                if (bonusModeState == null)
                {
                    bonusModeState = new BonusModeStateData();
                }
                bonusModeResumeType = BonusModeResumeType.INCOMPLETE;
                // Convert this to models
                BonusStateHelper.fromProto(bonusModeState, slotMachine.bonus_mode_state);
            }
        }

        public bool isPromotionActive()
        {
            long time = Slingshot.Core.Singleton<Slingshot.Rest.ServerTime>.Instance.getTime();
            // Both promo times are turned into milliseconds from DateTime's zero tick; for
            // example, 10,000,000 ticks become 1000. With default DateTime values both are 0, so
            // the check is never true.
            long promoStart = promoStartTime.Ticks / System.TimeSpan.TicksPerMillisecond;
            long promoEnd = promoEndTime.Ticks / System.TimeSpan.TicksPerMillisecond;

            return (time >= promoStart && time < promoEnd); // Inclusive for start, exclusive for end times
        }
    }
}
