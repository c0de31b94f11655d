/*
 * Automation request contracts: every request reports an AutomationRequestType. Input requests add
 * a name, X and Y coordinates, world-coordinate and retry settings, and a settable type.
 */
namespace UafServer
{
	public interface AutomationRequest
	{
		AutomationRequestType GetRequestType();
	}

	/// <summary>
	/// Values are numbered explicitly, so they stay fixed even if members are reordered.
	/// </summary>
	public enum AutomationRequestType
	{
		None=0,
		Tap=1,
		GetGameHierarchy=2,
		Swipe=3,
		KeepAlive=4,
		Quit=5,
		Screenshot=6,
		Error=7,
		GetCurrentAppUptime=8,
		GetCurrentAvgMs=9,
		GetAccumNumFramesOverMaxMsThreshold=10,
		GetUsedMemorySizeInBytes=11,
		MemoryHeapDumpToFile=12,
		UnityProfileDumpToFile=13,
		InvokeFunction=14,
		SetInputField=15
	}

	public interface AutomationInputRequest : AutomationRequest
	{
		string Name {get;set;}
		float X {get;set;}
		float Y {get;set;}
		string ShouldConvertFromWorldCoordinates {get;set;}
		/// <summary>
		/// The retry count and the retry interval are strings, not numbers.
		/// </summary>
		string MaxNumberOfRetries {get; set;}
		string TimeBetweenRetriesInMilliseconds {get; set;}
		AutomationRequestType Type {get;set;}
	}
}
