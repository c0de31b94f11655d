/*
 * Holds one choice in a picker: its award name, count, type, multiplier flag, awardable flag and
 * position index.
 */
using System;

namespace Slingshot.Game
{
	public class PickerResult
	{
		private PickerResultType _type;
		private string _name;
		private long _count;
		private bool _applyMultiplier;
		private int _index;
		/// <summary>
		/// Defaults to true; PickerGenerator clears it for whammies and, without autoAdvance, for
		/// advance results.
		/// </summary>
		private bool _awardable = true;
		private String _indexIndependentHash;

		public PickerResult (int index)
		{
			_index = index;
		}
		
		public int index
		{
			get { return _index; }
		}
		
		public PickerResultType type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		public long count
		{
			get { return _count; }
			set { _count = value; }
		}

		public bool applyMultiplier
		{
			get { return _applyMultiplier; }
			set { _applyMultiplier = value; }
		}

		/// <summary>
		/// Built lazily as type:name:count and then cached, so later changes to those fields do not
		/// alter it. For example, a STAY result named coins with count 3 gives "STAY:coins:3". The
		/// index is left out, so PickerModel counts identical choices at different positions under
		/// one key.
		/// </summary>
		public string indexIndependentHash
		{
			get
			{
				if (string.IsNullOrEmpty(_indexIndependentHash))
				{
					_indexIndependentHash = _type.ToString("G") + ":" + _name + ":" + _count;
				}
				return _indexIndependentHash;
			}
		}

		public override String ToString()
		{
			return string.Format("PickerResult{{_type={0},_name={1},_count={2},_applyMultiplier={3}}}", _type, _name, _count, _applyMultiplier);
		}

		public bool awardable {
			get { return _awardable; }
			set { _awardable = value; } 
		}
	}
}
