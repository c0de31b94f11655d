/*
 * Event names for the age-gate flow. Dispatchers and listeners match them by exact string, so each
 * value must stay as written.
 */
namespace Slingshot.Game 
{
    public class AgeGateEvents
    {
		public const string SHOW_AGE_GATE = "AgeGateEvents_ShowAgeGate";
		public const string SHOW_AGE_FAIL = "AgeGateEvents_ShowAgeFail";
		public const string SHOW_AGE_DECLINE = "AgeGateEvents_ShowAgeDecline";
		public const string SHOW_AGE_RETURN = "AgeGateEvents_ShowAgeReturn";
		public const string SHOW_AGE_FAIL_RECURRING = "AgetGateEvents_ShowAgeFailRecurring";
		
		public const string AGE_GATE_PASS = "AgeGateEvents_AgeGatePass";
    }
}
