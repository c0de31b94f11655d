/*
 * Queues an exit-bonus-mode change through saveHelper that carries the event's awards, then
 * batches and flushes it.
 */
using UnityEngine;
using System.Collections.Generic;
using calvetra.cascade.award;
using Slingshot.Core;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class SendExitBonusModeChangeCommand : BaseBonusModeChangeCommand
	{
		public const string	EVENT 		= "SendExitBonusModeChangeCommand";
		public const string	AWARDS 		= "awards";

		private List<Award> _awards  = new List<Award>();

		public SendExitBonusModeChangeCommand ():base()
		{
		}
		
		public override void Execute ()
		{
			base.Execute();

			Dictionary <string, object> data = evt.data as Dictionary<string, object>;
			// Without an "awards" key the empty list is sent; a value that is not a List<Award>
			// becomes null.
			if (data.ContainsKey (AWARDS))
			{
				_awards = data [AWARDS] as List<Award>;
			}

			saveHelper.beginExitBonusModeChange(parentMode, parentSuite, bonusModeId, commitAward, _awards, modeSubType);
			saveHelper.batchChange ();
			saveHelper.flush ();
		}

	}
}
