/*
 * Carries a machine mode id with an event type; clone rebuilds the event from the stored type
 * string and mode id.
 */
using Slingshot.Core;


public class LoadMachineModeEvent : DataEvent
{
	public const string LOAD_MATH_MODEL = "LOAD_MATH_MODEL";
	public string modeId;
	public string _type;


	public LoadMachineModeEvent(object type, string modeId) : base(type)
	{
		this._type = type.ToString();
		this.modeId = modeId;
	}


	override public DataEvent clone()
	{
		return new LoadMachineModeEvent(_type, modeId);
	}
}
