/*
 * Copies a bonus-mode transition event's dictionary payload into public fields: suite id, source
 * mode id, bet level and reel positions. A key that is absent leaves its field at the default,
 * which for reel positions is a new empty list.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace Slingshot.Game
{
	public class BonusModeTransitionCommand : EventCommand
	{
		public string srcModeId = string.Empty;
		public string suiteId = string.Empty;
		public uint betLevel;
		protected BetterList<uint> reelPositions;

		public BonusModeTransitionCommand() : base() {}

		public override void Execute ()
		{
			Dictionary<string, object> data = evt.data as Dictionary<string, object>;

			if (data.ContainsKey("suiteId"))
				suiteId = data["suiteId"].ToString();

			if(data.ContainsKey("srcModeId"))	
				srcModeId = data["srcModeId"].ToString();

			if(data.ContainsKey("betLevel"))
			{
				uint result = 0;
				// If the text is not a valid uint, such as "-1" or "abc", TryParse leaves result
				// at 0, so betLevel becomes 0.
				uint.TryParse(data["betLevel"].ToString(), out result);
				betLevel = result;
			}

			reelPositions = new BetterList<uint>();
			if(data.ContainsKey("reelPositions"))
			{
				// The "as" cast gives null when the stored value is not a BetterList<uint>, and
				// that null replaces the empty list.
				reelPositions = data["reelPositions"] as BetterList<uint>;
			}
		}
	}
}
