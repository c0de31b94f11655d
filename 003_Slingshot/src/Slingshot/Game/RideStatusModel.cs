/*
 * Keeps one RideStatus proto message and exposes its fields as properties that read and write it
 * directly. readFromMessage copies the ride id every time. It copies the phase, phase index and
 * start coins only when the incoming message flags them as specified, so unflagged fields keep
 * their earlier values. hasRideStatusData is true only when all four specified flags are set on
 * the held message, and reset swaps in an empty message.
 */
namespace Slingshot.Game 
{
    public class RideStatusModel
    {
        private calvetra.cascade.proto.RideStatus _ride = new calvetra.cascade.proto.RideStatus();

        public RideStatusModel() { }

        /// <summary>
        /// Returns the held message itself, so edits through it change this model, and a later
        /// reset leaves the returned object detached from it.
        /// </summary>
        public calvetra.cascade.proto.RideStatus getRideStatus()
        {
            return _ride;
        }

        public void readFromMessage(calvetra.cascade.proto.RideStatus rideStatus)
        {
            rideId = rideStatus.rideId;
            if (rideStatus.phaseSpecified)
            {
                phase = rideStatus.phase;
            }
            if (rideStatus.phaseIndexSpecified)
            {
                index = rideStatus.phaseIndex;
            }
            if (rideStatus.coinsAtStartOfPhaseSpecified)
            {
                coinsAtStartOfPhase = rideStatus.coinsAtStartOfPhase;
            }
        }

        public void reset()
        {
            _ride = new calvetra.cascade.proto.RideStatus();
        }

        public string rideId
        {
            get { return _ride.rideId; }
            set { _ride.rideId = value; }
        }

        public uint phase
        {
            get { return _ride.phase; }
            set { _ride.phase = value; }
        }

        public uint index
        {
            get { return _ride.phaseIndex; }
            set { _ride.phaseIndex = value; }
        }

        public ulong coinsAtStartOfPhase
        {
            get { return _ride.coinsAtStartOfPhase; }
            set { _ride.coinsAtStartOfPhase = value; }
        }

        public bool hasRideStatusData()
        {
            return _ride.rideIdSpecified && _ride.phaseSpecified && _ride.phaseIndexSpecified && _ride.coinsAtStartOfPhaseSpecified;
        }
    }
}
