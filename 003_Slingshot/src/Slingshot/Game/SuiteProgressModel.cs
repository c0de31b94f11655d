/*
 * Groups the slots of one suite: its id, the slot ids, the slot models, a coming-soon element, an
 * avatar pack and two harvest timestamps. Both lists are created in the constructor and have no
 * setters, so callers fill them in place. readFromMessage only updates the timestamps from a
 * SuiteProgress message.
 */
namespace Slingshot.Game 
{
    public class SuiteProgressModel 
    {
        string _id;
        string _avatarPack;
        BetterList<string> _slotIds;
        BetterList<SlotModel> _slots;
        SlotModel _comingSoonElement;
        ulong _majorTimeStamp;
        ulong _minorTimeStamp;
        public SuiteProgressModel() 
        {
            _slotIds = new BetterList<string>();
            _slots = new BetterList<SlotModel>();
        }


        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public BetterList<string> slotIds
        {
            get { return _slotIds; }
        }

        public BetterList<SlotModel> slots
        {
            get { return _slots; }
        }


        /// <summary>
        /// Unlike the lists, this element is assigned from outside and stays null until set.
        /// </summary>
        public SlotModel comingSoonElement 
        {
            get { return _comingSoonElement; }
            set { _comingSoonElement = value; }
        }

        public string avatarPack
        {
            get { return _avatarPack; }
            set { _avatarPack = value; }
        }

        public ulong majorTimeStamp
        {
            get { return _majorTimeStamp; }
            set { _majorTimeStamp = value; }
        }

        public ulong minorTimeStamp
        {
            get { return _minorTimeStamp; }
            set { _minorTimeStamp = value; }
        }

        public void readFromMessage(calvetra.cascade.proto.SuiteProgress suiteProgress)
        {
            // An unspecified timestamp is reset to 0 instead of keeping the old value, so 0 means
            // none came in the latest message; the minor timestamp below follows the same rule.
            if (suiteProgress.majorHarvestTimeStampSpecified)
            {
                majorTimeStamp = suiteProgress.majorHarvestTimeStamp;
            }
            else
            {
                majorTimeStamp = 0;
            }

            if (suiteProgress.minorlHarvestTimeStampSpecified)
            {
                minorTimeStamp = suiteProgress.minorlHarvestTimeStamp;
            }
            else
            {
                minorTimeStamp = 0;
            }
        }
    }
}
