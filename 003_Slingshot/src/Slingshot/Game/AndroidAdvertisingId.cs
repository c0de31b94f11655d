namespace Slingshot.Game
{
    /// <summary>
    /// Advertising ID retrieved from Android.
    /// </summary>
    public class AndroidAdvertisingId
    {
        /// <summary>
        /// The identifier.
        /// </summary>
        private string _id = string.Empty;

        /// <summary>
        /// Is Limit Ad Tracking enabled flag.
        /// </summary>
        private bool _isLimitedAdTrackingEnabled = false;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public string id
        {
            // Starts as an empty string, not null, until a value is assigned.
            get { return _id; }
            
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is limited AD tracking enabled.
        /// </summary>
        /// <value><c>true</c> if this instance is limited AD tracking enabled; otherwise, <c>false</c>.</value>
        public bool isLimitedAdTrackingEnabled
        {
            // False by default until set from the platform value.
            get { return _isLimitedAdTrackingEnabled; }

            set
            {
                _isLimitedAdTrackingEnabled = value;
            }
        }
    }
}
