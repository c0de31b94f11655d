/*
 * Holds the age gate's UI state: the slider position and chosen age, a visible flag, and a count
 * of submitted attempts with its limit. AgeGatePopupCommand sets the limit from config, and
 * AgeGatePopupMediator writes the age and slider position on each move and increments the count on
 * each accept. isAgeGateShown combines the player's saved age check, a persistent terms acceptance
 * value and two config switches to decide whether a gate has already been passed.
 */
using strange.extensions.context.api;
namespace Slingshot.Game
{
    public class AgeGateModel
    {
        [Inject]
        public CascadeConfigModel _cascadeConfigModel { get; set; }
        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        /// <summary>
        /// An age of 0 means nothing has been picked yet, and the mediator keeps the accept button
        /// disabled and ignores accept presses until it is above 0.
        /// </summary>
        private int _age=0;
        private int _sliderX = 0;
        private bool _visible;
        /// <summary>
        /// Incremented by the mediator on every accepted submission with a nonzero age, pass or
        /// fail, and never reset here.
        /// </summary>
        private uint _numOfAttempts = 0;
        /// <summary>
        /// A value of 0 is treated by the mediator as no limit; the command falls back to 2 when
        /// config gives no value.
        /// </summary>
        private uint _maxNumofAttempts;
        
        public AgeGateModel()
        {

        }

        public int age
        {
            get
            {
                return _age;
            }

            set
            {
                _age = value;
            }
        }

        public int sliderX
        {
            get
            {
                return _sliderX;
            }

            set
            {
                _sliderX = value;
            }
        }

        public bool visible
        {
            get
            {
                return _visible;
            }

            set
            {
                _visible = value;
            }
        }

        public uint numOfAttempts
        {
            get
            {
                return _numOfAttempts;
            }

            set
            {
                _numOfAttempts = value;
            }
        }

        public uint maxNumofAttempts
        {
            get
            {
                return _maxNumofAttempts;
            }

            set
            {
                _maxNumofAttempts = value;
            }
        }

        /// <summary>
        /// Returns true when the player has already passed a gate: a saved age at or above the
        /// minimum, or a stored terms acceptance while the simple gate is enabled; with both gates
        /// switched off there is none to pass.
        /// </summary>
        public bool isAgeGateShown()
        {
            // Same persistent key that SimpleGatePopupMediator writes on accept, so any non-empty
            // stored value counts as accepted.
            var tosAcceptance = new PersistentKeyStringValue("TermOfServiceAcceptance");
            // && binds tighter than ||, so the null check guards only the saved-age clause; the
            // other two clauses are tested even when no age check is stored.
            if(_playerStatsModel.ageCheck != null && _playerStatsModel.ageCheck.age >= _cascadeConfigModel.bootstrapConfig.ageCheckConfig.minimumAge || 
                (!_cascadeConfigModel.bootstrapConfig.ageCheckConfig.simpleGateDisabled && !string.IsNullOrEmpty(tosAcceptance.value)) ||
                (_cascadeConfigModel.bootstrapConfig.ageCheckConfig.ageGateDisabled && _cascadeConfigModel.bootstrapConfig.ageCheckConfig.simpleGateDisabled))
            {
                return true;
            }
            return false;
        }

    }
}
