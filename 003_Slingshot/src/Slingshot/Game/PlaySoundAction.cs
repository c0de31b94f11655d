/*
 * Plays a sound event on the machine view under the fixed "reel" node classification, with the
 * loop count taken from the loops property.
 */
using UnityEngine;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Action for playing sounds in machine
	/// </summary>
	public class PlaySoundAction : WinCyclerActionBase
	{
		public const string NODE_CLASSIFICATION = "reel";
		public const string PROPERTY_EVENT_NAME = "eventName";
		public const string PROPERTY_LOOP_COUNT = "loops";

		public PlaySoundAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		public override void start()
		{
			base.start();

			if (stopCycle) {
				return;
			}
			
			string eventName = getDataProperty(PROPERTY_EVENT_NAME, null).ToString();
			int loops;
			// A missing loops property gives 0, and a non-numeric one also parses to 0.
			int.TryParse(getDataProperty(PROPERTY_LOOP_COUNT, 0).ToString(), out loops);
			
			string nodeClassification = NODE_CLASSIFICATION;
			view.playSFX(eventName, nodeClassification, loops);
		}
	}
}
