/*
 * Stores the jackpot list last read from the server, plus one jackpot fetched on its own, and
 * looks jackpots up by id or by slot id. readFromMessage replaces the stored list with a fresh
 * copy of the message's jackpots. readFromMessageForSpecificJackpot keeps only the first jackpot
 * of its message. Lookups return null before any list has been read, for a null or empty key, or
 * when nothing matches.
 */
using Slingshot.Core;
using System;

namespace Slingshot.Game
{
	public class JackpotsModel : BaseModel
	{
        private calvetra.cascade.jackpot.Jackpots _jackpots;
        private calvetra.cascade.jackpot.Jackpots.Jackpot _specificallyRequestedJackpotDetails;

        public bool shouldFetchJackpotInfo { get; set; }
		
		public calvetra.cascade.jackpot.Jackpots.Jackpot specificJackpotDetails
		{
			get { return _specificallyRequestedJackpotDetails; }
		}
		
        public void readFromMessage(calvetra.cascade.jackpot.Jackpots jackpotsMessage)
        {
            // A new container on every call, so jackpots from an earlier message are dropped
            // rather than merged.
            _jackpots = new calvetra.cascade.jackpot.Jackpots();

            foreach (calvetra.cascade.jackpot.Jackpots.Jackpot jp in jackpotsMessage.jackpot)
            {
                _jackpots.jackpot.Add(jp);
            }
        }

        public void readFromMessageForSpecificJackpot(calvetra.cascade.jackpot.Jackpots jackpotsMessage)
        {
			// A null or empty list leaves the previously stored specific jackpot in place.
			if (jackpotsMessage.jackpot != null && jackpotsMessage.jackpot.Count > 0)
			{
				_specificallyRequestedJackpotDetails = jackpotsMessage.jackpot[0];
			}
        }
		
		public calvetra.cascade.jackpot.Jackpots.Jackpot getActiveJackpotModelByJackpotId(string jackpotId)
		{
			calvetra.cascade.jackpot.Jackpots.Jackpot activeJackpot = null;
			
			if (_jackpots == null || String.IsNullOrEmpty(jackpotId))
			{
				return activeJackpot;
			}
			
			// Returns the first jackpot whose id equals jackpotId, compared ordinally and
			// case-sensitively.
			foreach (calvetra.cascade.jackpot.Jackpots.Jackpot jp in _jackpots.jackpot)
			{
				if (String.Equals(jackpotId, jp.id))
				{
					activeJackpot = jp;
					break;
				}
			}
			
			return activeJackpot;
		}
		
		public calvetra.cascade.jackpot.Jackpots.Jackpot getActiveJackpotModelBySlotId(string slotId)
		{
			calvetra.cascade.jackpot.Jackpots.Jackpot activeJackpot = null;

			if (_jackpots == null || String.IsNullOrEmpty(slotId))
			{
				return activeJackpot;
			}
			
            bool slotFound = false;
			foreach (calvetra.cascade.jackpot.Jackpots.Jackpot jp in _jackpots.jackpot)
			{
                // break leaves only this inner loop, so the outer loop keeps going; a later
                // jackpot that lists the same slot replaces an earlier match, and the last match
                // is returned.
                foreach (string jackpotSlotId in jp.slots)
                {
                    if (String.Equals(jackpotSlotId, slotId))
                    {
                        slotFound = true;
                        activeJackpot = jp;
                        break;
                    }
                }
			}

            if(!slotFound)
            {
                return activeJackpot;
            }
			
			return activeJackpot;
		}
    }
}
