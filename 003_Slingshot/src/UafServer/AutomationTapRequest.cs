/*
 * Holds a tap request: an object name, an X/Y point, a ShouldConvertFromWorldCoordinates flag,
 * retry settings, and a Type that GetRequestType returns. Each property only reads or writes its
 * backing field.
 */
namespace UafServer
{
    public class AutomationTapRequest : AutomationInputRequest, AutomationRequest
    {
        private string mName;
        private float  mX;
		private float mY;
		/// <summary>
		/// The flag, retry count and retry delay are strings, so whatever reads them has to parse
		/// them.
		/// </summary>
		private string mShouldConvertFromWorldCoordinates;
		private string mMaxNumberOfRetries;
		private string mTimeBetweenRetriesInMilliseconds;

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

        public AutomationRequestType Type { get; set; }

        public AutomationRequestType GetRequestType()
        {
            return Type;
        }

        public AutomationTapRequest()
        {
            
        }
    }
}
