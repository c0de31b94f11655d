/*
 * An event whose parameters are copied into its own dictionary when it is built, with a cancelable
 * flag kept beside them; clone builds a new event from the stored copy, so each clone gets a fresh
 * dictionary.
 */
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class MachineEvent : DataEvent
	{
		public const string MACHINE_CONFIG_LOADED = "machineConfigLoaded";
		private Dictionary<string, object> _params;
		private bool _cancelable;
		private string _type;

		public MachineEvent(object type, Dictionary<string, object> parameters, bool bubbles=false, bool cancelable=false) : 
			base(type, bubbles, parameters)
		{
			_type = type.ToString();
			_cancelable = cancelable;
			// Because of this copy, later changes to the caller's dictionary don't reach the
			// event, and a null parameters dictionary makes the copy throw ArgumentNullException.
			_params = new Dictionary<string, object>(parameters);
		}

		override public DataEvent clone()
		{
			return new MachineEvent(type, _params, bubbles, _cancelable);
		}

		public Dictionary<string, object> Params
		{
			get { return _params; }
		}
	}
}
