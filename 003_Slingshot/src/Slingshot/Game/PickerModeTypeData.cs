/*
 * Holds a picker bonus round's level and awards as plain settable values, tagged with the PICKER
 * mode through the base constructor.
 */
using System.Collections.Generic;

using calvetra.cascade.proto;

namespace Slingshot.Game
{
	public class PickerModeTypeData : BonusModeTypeData 
	{	
		public PickerModeTypeData() : base(BonusMode.Mode.PICKER)
		{
		}
		
		public uint pickerLevel
		{
			get { return _pickerLevel; }
			set { _pickerLevel = value; }
		}
		
		public List<PickerAward> awards
		{
			get { return _awards; }
			set { _awards = value; }
		}
		
		private uint _pickerLevel;
		private List<PickerAward> _awards;
	}
}
