/*
 * Carries a set-input-field request: the text to write, the fields an input request uses to locate
 * its target object, and a Type that GetRequestType returns unchanged.
 */
namespace UafServer
{
    public class AutomationSetInputFieldRequest : AutomationInputRequest, AutomationRequest
    {
        public string TextToSetOnField
        {
            get;
            set;
        }

        public AutomationRequestType Type
        {
            get;
            set;
        }

        public AutomationRequestType GetRequestType ()
        {
            return Type;
        }

        //
        // IAutomationInputRequest variables
        //
        public string Name
        {
            get;
            set;
        }

        public float X
        {
            get;
            set;
        }
        
        public float Y
        {
            get;
            set;
        }
        
        /// <summary>
        /// The flag and the retry settings are held as strings, not as booleans or numbers.
        /// </summary>
        public string ShouldConvertFromWorldCoordinates
        {
            get;
            set;
        }

        public string MaxNumberOfRetries
        {
            get;
            set;
        }

        public string TimeBetweenRetriesInMilliseconds
        {
            get;
            set;
        }
    }
}
