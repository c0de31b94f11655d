/*
 * Parses DlcVersion JSON of the form { "index": n, "contentBranch": "..." } with Newtonsoft.Json
 * into a private mirror class and copies both fields into a new DlcVersion.
 */
using Newtonsoft.Json;
using Lanmefen.Logging;

namespace Slingshot.Assets
{
    public class JsonDlcVersionSerializer : IDlcVersionSerializer
    {

        [System.Serializable]
        private class DlcVersionJson
        {
            public uint index;
            public string contentBranch;
        }

        public JsonDlcVersionSerializer() { }

        public DlcVersion deserialize(string json)
        {
            // The null and invalid checks only log, so execution continues into createDlcVersion
            // with the deserialized result as it is.
            if (string.IsNullOrEmpty(json))
            {
                Logger.LogError(LogGroups.Assets, "Null JSON object");
            }

            DlcVersionJson dlcVersionJson = JsonConvert.DeserializeObject<DlcVersionJson>(json);
            if (dlcVersionJson == null)
            {
                Logger.LogError(LogGroups.Assets, "Not a valid DlcIndex JSON object");
            }

            return createDlcVersion(dlcVersionJson);
        }

        private DlcVersion createDlcVersion(DlcVersionJson value)
        {
            DlcVersion dlcVersion = new DlcVersion();
            dlcVersion.index = value.index;
            dlcVersion.contentBranch = value.contentBranch;

            return dlcVersion;
        }
    }
}
