using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Lanmefen.Util;
using Slingshot.Assets;
using Xunit;

namespace Game.Tests.Part2
{
    /// <summary>
    /// A .pak is a zip of assets; FileAssetPack lists its entries as assets and loads them from the zip.
    /// </summary>
    public class AssetPackTests
    {
        static string writePak(string name, params (string entry, string text)[] entries)
        {
            string dir = Path.Combine(Path.GetTempPath(), "part2-packs-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ".pak");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var e in entries)
                {
                    zip.PutNextEntry(new ZipEntry(e.entry));
                    byte[] bytes = Encoding.UTF8.GetBytes(e.text);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            return path;
        }

        [Fact]
        public void PakZipIsParsedAndLoadedAsAPack()
        {
            string path = writePak("lobby-all-r12", ("lobby.xml", "<library name='lobby'><container name='panel'/></library>"), ("numbers.bin", "0123"));
            FileAssetPack pack = new FileAssetPack(path);
            Assert.Equal("lobby", pack.getName());
            Assert.Equal(12f, pack.getVersion());
            Assert.Equal(AssetPackStatus.AVAILABLE, pack.getStatus());

            pack.parsePackage();
            Assert.Equal(new[] { "lobby", "numbers" }, pack.getAssets().Select(a => a.getName()).OrderBy(n => n));

            bool loaded = false;
            pack.getLoadingSuccessSignal().AddListener(p => loaded = true);
            pack.loadPackage();
            Stopwatch clock = Stopwatch.StartNew();
            while (!loaded && clock.ElapsedMilliseconds < 5000)
            {
                Loom.InternalUpdate();
                Thread.Sleep(1);
            }

            Assert.True(pack.isLoaded());
            Assert.Equal("library", ((IXMLAsset)pack.getAsset("lobby")).getXml().FirstChild.Name);
            Assert.Equal("0123", Encoding.UTF8.GetString(((BinaryAsset)pack.getAsset("numbers")).getData()));
        }

        [Fact]
        public void CorruptPakIsDeletedAndGivesNoAssets()
        {
            string path = writePak("broken");
            File.WriteAllText(path, "this is not a zip archive");
            FileAssetPack pack = new FileAssetPack(path);

            pack.parsePackage();

            Assert.Empty(pack.getAssets());
            Assert.False(File.Exists(path));
        }
    }
}
