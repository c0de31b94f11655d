using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Slingshot.Assets;
using Slingshot.Core;
using Slingshot.Game;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using Xunit;

namespace Game.Tests.Services
{
    /// <summary>
    /// A .pak is a zip of assets: FileAssetPack lists its entries as assets and loads them out of the zip;
    /// the asset manager makes remote packs from the DLC index and downloads them.
    /// </summary>
    public class AssetPackTests
    {
        const string INDEX = "{\"DlcIndex\":[{\"Package\":{\"name\":\"slot7\",\"assetPacks\":[{\"assetPack\":{\"crc\":0,\"length\":100,\"src\":\"packs/slot7-all-r3.pak\",\"tier\":\"all\",\"lang\":\"\",\"version\":\"3\"}}]}}]}";

        static string tempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "packs-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static byte[] zip(params string[] entriesAndTexts)
        {
            MemoryStream bytes = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(bytes))
            {
                for (int i = 0; i < entriesAndTexts.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry(entriesAndTexts[i]));
                    byte[] text = Encoding.UTF8.GetBytes(entriesAndTexts[i + 1]);
                    zip.Write(text, 0, text.Length);
                }
            }
            return bytes.ToArray();
        }

        static bool load(IAssetPack pack)
        {
            bool loaded = false;
            pack.getLoadingSuccessSignal().AddListener(p => loaded = true);
            pack.loadPackage();
            return Loopback.pumpUntil(() => loaded);
        }

        [Fact]
        public void PakZipIsParsedAndLoadedAsAPack()
        {
            string path = Path.Combine(tempDir(), "hud-all-r12.pak");
            File.WriteAllBytes(path, zip("hud.xml", "<library name='hud'><container name='panel'/></library>", "numbers.bin", "0123"));
            FileAssetPack pack = new FileAssetPack(path);
            Assert.Equal("hud", pack.getName());
            Assert.Equal(12f, pack.getVersion());
            Assert.Equal(AssetPackStatus.AVAILABLE, pack.getStatus());

            pack.parsePackage();
            Assert.Equal(new[] { "hud", "numbers" }, pack.getAssets().Select(a => a.getName()).OrderBy(n => n));

            Assert.True(load(pack));
            Assert.Equal(AssetPackStatus.LOADED, pack.getStatus());
            Assert.Equal("library", ((IXMLAsset)pack.getAsset("hud")).getXml().LastChild.Name);
            Assert.Equal("0123", Encoding.UTF8.GetString(((BinaryAsset)pack.getAsset("numbers")).getData()));
        }

        [Fact]
        public void DlcPackDownloadedCorruptIsDeletedAndDownloadedAgain()
        {
            using (Loopback cdn = new Loopback())
            {
                cdn.reply(200, Encoding.UTF8.GetBytes("not a zip archive"));
                cdn.reply(200, zip("slot7.xml", "<library name='slot7'/>"));
                string dlcDir = tempDir();
                AssetManager assets = new AssetManager(tempDir(), dlcDir, DlcIndex.fromJSON(INDEX), cdn.url);

                IAssetPack pack = assets.getAssetPack("slot7");
                Assert.Equal(AssetPackStatus.REMOTE, pack.getStatus());
                Assert.Throws<AssetError>(() => assets.getAssetPack("slot8"));

                int parsed = 0;
                pack.getSignalAvailable().AddListener(p => System.Threading.Interlocked.Increment(ref parsed));
                pack.downloadPackage();
                Assert.True(Loopback.pumpUntil(() => parsed == 2 && pack.getStatus() == AssetPackStatus.AVAILABLE));
                Assert.Equal(2, cdn.requests.Count);
                Assert.All(cdn.requests, r => Assert.Equal("/packs/slot7-all-r3.pak", r.path));
                Assert.True(File.Exists(Path.Combine(dlcDir, "slot7-all-r3.pak")));

                Assert.True(load(pack));
                Assert.Equal("library", ((IXMLAsset)assets.getAsset("slot7", "slot7")).getXml().LastChild.Name);
            }
        }

        /// <summary>App packs "bad" (its one entry's compressed data garbled, so the entry fails to load) and "good".</summary>
        static AssetManager badAndGoodPacks()
        {
            string dir = tempDir();
            byte[] bad = zip("bad.bin", "The quick brown fox jumps over the lazy dog.");
            int data = 30 + bad[26] + (bad[27] << 8) + bad[28] + (bad[29] << 8);
            for (int i = data; i < data + 12; i++)
                bad[i] = 0xff;
            File.WriteAllBytes(Path.Combine(dir, "bad-all-r1.pak"), bad);
            File.WriteAllBytes(Path.Combine(dir, "good-all-r1.pak"), zip("good.bin", "0123"));
            return new AssetManager(dir, tempDir(), DlcIndex.fromJSON("{\"DlcIndex\":[]}"), "http://127.0.0.1/");
        }

        /// <summary>Answers every config at once.</summary>
        class Configs : ConfigService
        {
            public void getConfig(string name, Type type, EventCallback success, EventCallback failure = null, bool forceLoadFromCDN = false) { success(null); }
            public void initialize(string configCdnBaseUrl, ConfigIndex configIndex, string targetConfigStorage) { }
            public bool isInitialized { get { return true; } }
        }

        class CascadePacksLoader : CascadeScreenLoaderBase
        {
            public CascadePacksLoader(AssetManager assets, ClassMap classes) : base(assets, null, classes, new Configs()) { }
            protected override BetterList<string> getAssetPackNames()
            {
                BetterList<string> names = new BetterList<string>();
                names.Add("bad");
                names.Add("good");
                return names;
            }
            protected override BetterList<Dictionary<string, string>> getProtoConfigNames()
            {
                BetterList<Dictionary<string, string>> configs = new BetterList<Dictionary<string, string>>();
                configs.Add(new Dictionary<string, string> { { "name", "greeting" }, { "value", "text" } });
                return configs;
            }
        }

        class PacksLoader : ScreenLoaderBase
        {
            public PacksLoader(AssetManager assets) : base(assets, null, null, null) { }
            protected override List<Action> getLoadSteps() { return new List<Action> { loadAssetsAndAudio }; }
            protected override List<string> getAssetPackNames() { return new List<string> { "bad", "good" }; }
        }

        [Fact]
        public void ScreenLoadFinishesWhenOneOfItsPacksFailsToLoad()
        {
            ClassMap classes = new ClassMap();
            classes.map(typeof(string), "text");
            AssetManager assets = badAndGoodPacks();
            ScreenLoader[] loaders = { new CascadePacksLoader(assets, classes), new PacksLoader(badAndGoodPacks()) { _loadingWatchDog = new LoadingWatchdog(), dispatcher = new EventDispatcher() } };
            foreach (ScreenLoader loader in loaders)
            {
                bool loaded = false;
                loader.onLoadComplete(() => loaded = true);
                loader.load();
                Assert.True(Loopback.pumpUntil(() => loaded));
            }
            Assert.Equal(AssetPackStatus.LOADED, assets.getAssetPack("good").getStatus());
        }

        [Fact]
        public void DlcIndexCachedAsFlatBuffersReadsBackItsPacks()
        {
            string path = Path.Combine(tempDir(), "dlcIndex.fb");
            DlcIndex.cacheDlcIndexToFile(DlcIndex.fromJSON(INDEX), path);

            AssetPackIndex pack = Assert.Single(DlcIndex.readCachedDlcIndex(path).getAssetPackGroup("slot7").assetPacks);
            Assert.Equal("packs/slot7-all-r3.pak", pack.src);
            Assert.Equal("all", pack.tier);
            Assert.Equal("3", pack.version);
            Assert.Equal(100u, pack.length);
        }
    }
}
