// Stands in for the game's config CDN and asset-pack CDN: config files kept as JSON of the 001 classes are sent as
// MSlotsProtoSerializer bytes; each folder of Resources/Packs is sent as one zip pack named <name>-all-r<version>.pak.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Checksum;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class ContentStore
    {
        public const string CONFIG_INDEX_FILE = "configuration-index.json";
        /// <summary>The content (DLC) index: Data/version.json's "dlc-index", read at each request (so a running stand-in
        /// can move on to new content), else 1.</summary>
        public uint DlcVersion { get { JToken index = JObject.Parse(ServerDataText("version"))["dlc-index"]; return index == null ? 1u : (uint)index; } }

        readonly string _configsDirectory;
        readonly string _packsDirectory;
        readonly string _dataDirectory;
        readonly Dictionary<string, byte[]> _packs = new Dictionary<string, byte[]>();

        public ContentStore(string configsDirectory, string packsDirectory, string dataDirectory)
        {
            _configsDirectory = configsDirectory;
            _packsDirectory = packsDirectory;
            _dataDirectory = dataDirectory;
        }

        /// <summary>The index the client reads: {"configuration-index":{name:{"cdn-url","server-url","type"}}}.</summary>
        public string ConfigIndexJson
        {
            get { return File.ReadAllText(Path.Combine(_configsDirectory, CONFIG_INDEX_FILE)); }
        }

        /// <summary>
        /// The config whose index entry has this cdn-url, read from <name>.json into the 001 type the entry names
        /// and written with MSlotsProtoSerializer; null when the entry or its file is missing.
        /// </summary>
        public byte[] GetConfigBytes(string cdnUrl)
        {
            JObject index = (JObject)JObject.Parse(ConfigIndexJson)["configuration-index"];
            foreach (KeyValuePair<string, JToken> entry in index)
            {
                if ((string)entry.Value["cdn-url"] != cdnUrl)
                    continue;
                string file = Path.Combine(_configsDirectory, entry.Key + ".json");
                if (!File.Exists(file))
                    return null;
                Type type = typeof(MSlotsProtoSerializer).Assembly.GetType((string)entry.Value["type"], true);
                object config = JsonConvert.DeserializeObject(File.ReadAllText(file), type);
                MemoryStream stream = new MemoryStream();
                new MSlotsProtoSerializer().Serialize(stream, config);
                return stream.ToArray();
            }
            return null;
        }

        /// <summary>Each suite id of cascade_config.json with its slot ids, in config order.</summary>
        public List<KeyValuePair<string, List<string>>> Suites()
        {
            List<KeyValuePair<string, List<string>>> suites = new List<KeyValuePair<string, List<string>>>();
            string file = Path.Combine(_configsDirectory, "cascade_config.json");
            if (!File.Exists(file))
                return suites;
            foreach (JToken suite in JObject.Parse(File.ReadAllText(file))["suites"] ?? new JArray())
            {
                List<string> slots = new List<string>();
                foreach (JToken slot in suite["slots"] ?? new JArray())
                    slots.Add((string)slot["id"]);
                suites.Add(new KeyValuePair<string, List<string>>((string)suite["id"], slots));
            }
            return suites;
        }

        /// <summary>A REST answer kept as JSON of a 001 class in the server's data folder (Data/<name>.json).</summary>
        public object ServerData(string name, Type type)
        {
            return JsonConvert.DeserializeObject(ServerDataText(name), type);
        }

        /// <summary>A REST answer sent as the JSON text of Data/<name>.json.</summary>
        public string ServerDataText(string name)
        {
            return File.ReadAllText(Path.Combine(_dataDirectory, name + ".json"));
        }

        /// <summary>The DLC index JSON: one package per pack folder, one pack for tier "all".</summary>
        public string DlcIndexJson()
        {
            List<object> packages = new List<object>();
            foreach (string name in PackNames())
            {
                byte[] pack = PackBytes(name);
                Crc32 crc = new Crc32();
                crc.Update(pack);
                object assetPack = new { crc = (uint)crc.Value, length = pack.Length, src = PackFile(name), tier = "all", lang = "en", version = DlcVersion.ToString() };
                packages.Add(new { Package = new { name = name, assetPacks = new[] { new { assetPack = assetPack } } } });
            }
            return JsonConvert.SerializeObject(new { DlcIndex = packages });
        }

        /// <summary>The zip of the pack a file name "<name>-<tier>-r<version>.pak" names, or null.</summary>
        public byte[] GetPackBytes(string file)
        {
            string name = file.Split('-')[0];
            return file == PackFile(name) && Directory.Exists(Path.Combine(_packsDirectory, name)) ? PackBytes(name) : null;
        }

        string PackFile(string name)
        {
            return name + "-all-r" + DlcVersion + ".pak";
        }

        IEnumerable<string> PackNames()
        {
            List<string> names = new List<string>();
            if (Directory.Exists(_packsDirectory))
                foreach (string dir in Directory.GetDirectories(_packsDirectory))
                    names.Add(Path.GetFileName(dir));
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        byte[] PackBytes(string name)
        {
            lock (_packs)
            {
                byte[] bytes;
                if (_packs.TryGetValue(name, out bytes))
                    return bytes;
                string root = Path.Combine(_packsDirectory, name);
                MemoryStream stream = new MemoryStream();
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    string[] files = Directory.GetFiles(root, "*", SearchOption.AllDirectories);
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string file in files)
                    {
                        if (file.EndsWith(".meta"))
                            continue;
                        ZipArchiveEntry entry = zip.CreateEntry(Path.GetRelativePath(root, file).Replace('\\', '/'));
                        using (Stream output = entry.Open())
                            output.Write(File.ReadAllBytes(file));
                    }
                }
                bytes = stream.ToArray();
                _packs[name] = bytes;
                return bytes;
            }
        }
    }
}
