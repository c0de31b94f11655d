/*
 * Holds a swipe request: the lookup fields every input request carries, the start and end points
 * of the drag, how many interpolated points to pass through, the pause between them, and a Type
 * returned by GetRequestType. Each property is a plain get/set over a backing field with no
 * validation. Whatever the request parser assigns reaches AutomationSwipeRequestHandler and
 * AutomationSwipeBehavior unchanged.
 */
namespace UafServer
{
    public class AutomationSwipeRequest : AutomationInputRequest, AutomationRequest
    {
        private string mName;
        private float mX;
        private float mY;
        private string mShouldConvertFromWorldCoordinates;
        private string mMaxNumberOfRetries;
        private string mTimeBetweenRetriesInMilliseconds;
        /// <summary>
        /// Start and end go directly into PointerEventData positions in
        /// AutomationSwipeRequestHandler.
        /// </summary>
        private float mStartX;
        private float mStartY;
        private float mEndX;
        private float mEndY;
        /// <summary>
        /// Used as the divisor for the step between drag points, and one drag event is sent per
        /// point. For example, start (0,0), end (100,0) and 4 points give steps of (25,0), with
        /// drag events at x 25, 50, 75 and 100.
        /// </summary>
        private int mNumInterpolatedPointsToUse;
        /// <summary>
        /// Used as a WaitForSeconds delay after the begin-drag events and after each drag event, so
        /// a swipe lasts about (points + 1) times this value.
        /// </summary>
        private float mTimeDelayBetweenInterpolatedPointsInSeconds;

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public float X
        {
            get
            {
                return mX;
            }
            set
            {
                mX = value;
            }
        }

        public float Y
        {
            get
            {
                return mY;
            }
            set
            {
                mY = value;
            }
        }

        public string ShouldConvertFromWorldCoordinates
        {
            get
            {
                return mShouldConvertFromWorldCoordinates;
            }
            set
            {
                mShouldConvertFromWorldCoordinates = value;
            }
        }

        public string MaxNumberOfRetries
        {
            get
            {
                return mMaxNumberOfRetries;
            }
            set
            {
                mMaxNumberOfRetries = value;
            }
        }

        public string TimeBetweenRetriesInMilliseconds
        {
            get
            {
                return mTimeBetweenRetriesInMilliseconds;
            }
            set
            {
                mTimeBetweenRetriesInMilliseconds = value;
            }
        }

        public float StartX
        {
            get
            {
                return mStartX;
            }
            set
            {
                mStartX = value;
            }
        }

        public float StartY
        {
            get
            {
                return mStartY;
            }
            set
            {
                mStartY = value;
            }
        }

        public float EndX
        {
            get
            {
                return mEndX;
            }
            set
            {
                mEndX = value;
            }
        }

        public float EndY
        {
            get
            {
                return mEndY;
            }
            set
            {
                mEndY = value;
            }
        }

        public int NumInterpolatedPointsToUse
        {
            get
            {
                return mNumInterpolatedPointsToUse;
            }
            set
            {
                mNumInterpolatedPointsToUse = value;
            }
        }

        public float TimeDelayBetweenInterpolatedPointsInSeconds
        {
            get
            {
                return mTimeDelayBetweenInterpolatedPointsInSeconds;
            }
            set
            {
                mTimeDelayBetweenInterpolatedPointsInSeconds = value;
            }
        }

        /// <summary>
        /// Must be Swipe for the controller to route this object to AutomationSwipeRequestHandler,
        /// because the controller checks GetRequestType and then casts.
        /// </summary>
        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType()
        {
            return Type;
        }

        public AutomationSwipeRequest()
        {
        }
    }
}
