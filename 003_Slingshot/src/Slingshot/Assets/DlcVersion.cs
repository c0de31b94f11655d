/*
 * Plain holder for a content index number and a branch name, filled from JSON by a static
 * JsonDlcVersionSerializer shared by all instances.
 */
namespace Slingshot.Assets
{
    public class DlcVersion
    {
        private static IDlcVersionSerializer DESERIALIZER = new JsonDlcVersionSerializer();

        public DlcVersion() { }

        public static DlcVersion fromJSON(string value) { return DESERIALIZER.deserialize(value); }

        private uint _index;
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private string _contentBranch;
        public string contentBranch
        {
            get { return _contentBranch; }
            set { _contentBranch = value; }
        }
    }
}
