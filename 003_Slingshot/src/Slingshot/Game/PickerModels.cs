/*
 * Two plain data holders. Picker keeps a level, an index, a list of results and an optional
 * fallback result, and PickerAward pairs a name with a count. After construction, only the
 * contents of the list and the fallback can change.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    public class Picker
    {
        private uint _level;
        private int _index;
        private List<PickerResult> _awards;
        /// <summary>
        /// The constructor doesn't assign this, so it stays null until set through fallbackAward.
        /// </summary>
        private PickerResult _fallbackAward;

        public Picker(uint level, int index = 0)
        {
            _level = level;
            _index  = index;
            // Created here, so awards is never null. The getter returns this same list, so callers
            // fill it in place.
            _awards = new List<PickerResult>();
        }

        public uint level
        {
            get { return _level; }
        }

        public int index
        {
            get { return _index; }
        }

        public List<PickerResult> awards
        {
            get { return _awards; }
        }

        public PickerResult fallbackAward
        {
            get { return _fallbackAward; }
            set { _fallbackAward = value; }
        }
    }

    public class PickerAward
    {
        private string _name;
        /// <summary>
        /// A double, so counts need not be whole numbers.
        /// </summary>
        private double _count;

        public PickerAward(string name, double count)
        {
            _name = name;
            _count = count;
        }

        public string name
        {
            get { return _name; }
        }

        public double count
        {
            get { return _count; }
        }
    }

}
