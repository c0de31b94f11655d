/*
 * Holds the state of a free-spin bonus round (spins left, retriggers, awards and two die results)
 * as plain settable values. The base constructor tags it with the FREE_SPIN mode.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class FreeSpinModeTypeData : BonusModeTypeData
	{
		public FreeSpinModeTypeData() : base(BonusMode.Mode.FREE_SPIN)
		{
		}
				
		public uint remainingSpins
		{
			get { return _remainingSpins; }
			set { _remainingSpins = value; }			
		}
		
		public uint retriggersTriggered
		{
			get { return _retriggersTriggered; }
			set { _retriggersTriggered = value; }			
		}
		
		public BetterList<ActualAward> awards
		{
			get { return _awards; }
			set { _awards = value; }
		}
		
		public uint die1Result
		{
			get { return _die1Result; }
			set { _die1Result = value; }
		}
		
		public uint die2Result
		{
			get { return _die2Result; }
			set { _die2Result = value; }
		}
		
		private uint _remainingSpins;
		private uint _retriggersTriggered;
		private uint _die1Result;
		private uint _die2Result;
		
		/// <summary>
		/// Stays null until awards is set.
		/// </summary>
		private BetterList<ActualAward> _awards;
	}
}
