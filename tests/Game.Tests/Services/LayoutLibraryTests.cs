using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using FlatBuffers;
using ICSharpCode.SharpZipLib.Zip;
using Slingshot.Assets;
using Slingshot.Display;
using Slingshot.LayoutData;
using Torlador.Assets;
using Xunit;

namespace Game.Tests.Services
{
    /// <summary>
    /// Layout libraries come out of packs as XML or FlatBuffers; the description repository reads them and the
    /// builders make the display objects of a symbol, its named children included.
    /// </summary>
    public class LayoutLibraryTests
    {
        const string HUD_XML = "<library name='hud'>"
            + "<container name='Panel' left='0' top='0' width='400' height='300'><children>"
            + "<child name='header' reference='Bar'><transform a='1' b='0' c='0' d='1' x='0' y='0' /></child>"
            + "<child name='footer' reference='Bar'><transform a='1' b='0' c='0' d='1' x='0' y='260' /></child>"
            + "</children><states>"
            + "<state name='intro'><tween target='header' reference='Slide' startFrame='0' duration='6' /></state>"
            + "<state name='outro'><tween target='footer' reference='Slide' startFrame='0' duration='6' /></state>"
            + "</states></container>"
            + "<container name='Bar' left='0' top='0' width='400' height='40'><children>"
            + "<child name='badge' reference='Dot'><transform a='1' b='0' c='0' d='1' x='4' y='4' /></child>"
            + "</children></container>"
            + "<container name='Dot' left='0' top='0' width='8' height='8' />"
            + "<tween name='Slide' fps='60'><property type='x'><keyframe value='0' duration='0' /><keyframe value='10' duration='6' /></property></tween>"
            + "</library>";

        /// <summary>
        /// The ui library as FlatBuffers: a container with two named children, an image, a font and a flipbook.
        /// </summary>
        static byte[] uiLibrary()
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(1024);
            Offset<Child> close = Child.CreateChild(fbb, fbb.CreateString("Icon"), fbb.CreateString("btnClose"), Slingshot.LayoutData.Transform.CreateTransform(fbb, 1, 0, 0, 1, 10, 20));
            Offset<Child> title = Child.CreateChild(fbb, fbb.CreateString("Icon"), fbb.CreateString("title"));
            Offset<Children> children = Children.CreateChildren(fbb, Children.Create_childVector(fbb, new[] { close, title }));
            Offset<Container> panel = Container.CreateContainer(fbb, fbb.CreateString("Panel"), 320, 200, 0, 0, children);
            Offset<Slingshot.LayoutData.Image> icon = Slingshot.LayoutData.Image.CreateImage(fbb, fbb.CreateString("Icon"), 32, 16, 1, 2, Slingshot.LayoutData.Texture.CreateTexture(fbb, fbb.CreateString("icon_tex")));
            Offset<Slingshot.LayoutData.Font> font = Slingshot.LayoutData.Font.CreateFont(fbb, fbb.CreateString("Bold24"), 24, true, false, true);
            Offset<Frame> frame = Frame.CreateFrame(fbb, fbb.CreateString("Icon"), default(Offset<Slingshot.LayoutData.Transform>), 3);
            Offset<Sequence> spin = Sequence.CreateSequence(fbb, fbb.CreateString("spin"), Sequence.Create_frameVector(fbb, new[] { frame }));
            Offset<Sequences> sequences = Sequences.CreateSequences(fbb, Sequences.Create_sequenceVector(fbb, new[] { spin }));
            Offset<Flipbook> coin = Flipbook.CreateFlipbook(fbb, fbb.CreateString("Coin"), 32, 32, 0, 0, 24, sequences);
            Offset<Library> library = Library.CreateLibrary(fbb, fbb.CreateString("ui"),
                Library.Create_containerVector(fbb, new[] { panel }), Library.Create_flipbookVector(fbb, new[] { coin }),
                Library.Create_fontVector(fbb, new[] { font }), Library.Create_imageVector(fbb, new[] { icon }));
            Library.FinishLibraryBuffer(fbb, library);
            MemoryStream bytes = new MemoryStream();
            bytes.Write(fbb.DataBuffer.Data, fbb.DataBuffer.Position, fbb.Offset);
            return bytes.ToArray();
        }

        static void writePak(string dir, string name, string entry, byte[] data)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(dir, name + "-all-r1.pak"))))
            {
                zip.PutNextEntry(new ZipEntry(entry));
                zip.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// An asset manager over an application pack folder holding the hud (XML) and ui (FlatBuffers) packs, both loaded.
        /// </summary>
        static AssetManager packs()
        {
            DisplayGlobalContext.setup();
            // A 1024 by 768 viewport is twice the 512 by 384 reference the layout sizes are given in.
            DisplayGlobalContext.screenManager.setViewportWidth(1024);
            DisplayGlobalContext.screenManager.setViewportHeight(768);
            string root = Path.Combine(Path.GetTempPath(), "layout-" + Path.GetRandomFileName());
            string app = Path.Combine(root, "app");
            Directory.CreateDirectory(app);
            writePak(app, "hud", "hud.xml", Encoding.UTF8.GetBytes(HUD_XML));
            writePak(app, "ui", "ui.pb", uiLibrary());
            AssetManager assets = new AssetManager(app, Path.Combine(root, "dlc"), DlcIndex.fromJSON("{\"DlcIndex\":[]}"), "http://127.0.0.1/");
            foreach (string name in new[] { "hud", "ui" })
            {
                IAssetPack pack = assets.getAssetPack(name);
                pack.loadPackage();
                Assert.True(Loopback.pumpUntil(() => pack.isLoaded()));
            }
            return assets;
        }

        /// <summary>The hud library's Panel, built from the packs.</summary>
        static IDisplayElement builtPanel()
        {
            AssetManager assets = packs();
            DisplayDescriptionRepository repository = new DisplayDescriptionRepository(assets);
            IDisplayObjectBuilder builder = DisplayObjectBuilderUtils.createBuilderForAssetReference(new AssetReference("hud", "Panel", "hud"), repository, new DisplayObjectBuilderFactory(assets, repository, null), null);
            IDisplayObjectBuilder built = null;
            builder.onCompleted = b => built = b;
            builder.build(((DisplayObjectBuilderBase)builder).createGameObject());
            Assert.True(Loopback.pumpUntil(() => built != null));
            return built.displayElement;
        }

        [Fact]
        public void ViewIsBuiltFromAnXmlLibraryWithItsNamedChildren()
        {
            AssetManager assets = packs();
            DisplayDescriptionRepository repository = new DisplayDescriptionRepository(assets);
            DisplayObjectBuilderFactory factory = new DisplayObjectBuilderFactory(assets, repository, null);

            IDisplayObjectBuilder builder = DisplayObjectBuilderUtils.createBuilderForAssetReference(new AssetReference("hud", "Panel", "hud"), repository, factory, null);
            IDisplayObjectBuilder built = null;
            builder.onCompleted = b => built = b;
            builder.build(((DisplayObjectBuilderBase)builder).createGameObject());
            Assert.True(Loopback.pumpUntil(() => built != null));

            IDisplayElement panel = built.displayElement;
            Assert.Equal("Panel", panel.name);
            Assert.NotNull(panel.getChildElementByName("header", false));
            Assert.NotNull(panel.getChildElementByName("footer", false));
            Assert.Null(panel.getChildElementByName("badge", false));
            Assert.NotNull(panel.getChildElementByName("badge"));
        }

        [Fact]
        public void StatePlayedOverAnotherInTheSameFramePlaysBothItsPasses()
        {
            IDisplayElement panel = builtPanel();

            // Each pass of outro lasts 6 frames at 60 fps, a tenth of a second; two passes are asked for.
            float started = UnityEngine.Time.time, completed = -1;
            panel.playDisplayState("intro");
            panel.playDisplayState("outro", e => completed = UnityEngine.Time.time, 2);
            for (int frame = 0; frame < 30 && completed < 0; frame++)
            {
                UnityEngine.EngineHost.Frame(0.02f);
                Lanmefen.Util.Loom.InternalUpdate();
            }
            Assert.InRange(completed - started, 0.19f, 0.3f);
        }

        [Fact]
        public void ReplayedStateCallsBackOnlyTheCallbackOfItsLatestPlay()
        {
            IDisplayElement panel = builtPanel();

            // Each play of outro lasts a tenth of a second; 20 frames of 0.02 s let it complete.
            int first = 0, second = 0;
            System.Action play = () => { for (int frame = 0; frame < 20; frame++) { UnityEngine.EngineHost.Frame(0.02f); Lanmefen.Util.Loom.InternalUpdate(); } };
            panel.playDisplayState("outro", e => first++);
            play();
            panel.playDisplayState("outro");
            play();
            panel.playDisplayState("outro", e => second++);
            play();
            Assert.Equal((1, 1), (first, second));
        }

        [Fact]
        public void ChildMovedToAnotherParentLeavesTheOldParentsList()
        {
            IDisplayElement panel = builtPanel();

            IDisplayElement header = panel.getChildElementByName("header", false);
            IDisplayElement footer = panel.getChildElementByName("footer", false);
            IDisplayElement badge = header.getChildElementByName("badge", false);
            footer.addChild(badge);
            Assert.Null(header.getChildElementByName("badge", false));
            header.Dispose();
            Assert.False(((DisplayElement)badge).isDisposed);
            Assert.True(footer.contains(badge));
        }

        [Fact]
        public void DisabledTabStaysDisabledWhenSelectedOrDeselected()
        {
            DisplayGlobalContext.setup();
            UIButton tab = DisplayElementUtils.createView<UIButton>("tab");
            tab.setup("tab");
            tab.SetAsTabButton();
            tab.enabled = false;
            tab.selected = true;
            Assert.False(tab.enabled);
            tab.selected = false;
            Assert.False(tab.enabled);
        }

        [Fact]
        public void FlatBuffersLibraryWrittenIsReadBackThroughTheRepository()
        {
            DisplayDescriptionRepository repository = new DisplayDescriptionRepository(packs());
            repository.registerLibraryForReference(new AssetReference("ui", "Panel", "ui"));
            IDisplayLibraryDescription ui = repository.getLibrary("ui");

            IDisplayElementContainerDescription panel = (IDisplayElementContainerDescription)ui.getDescriptionByReference("Panel");
            Assert.Equal("container", panel.type);
            Assert.Equal(640f, panel.width);
            Assert.Equal(new[] { "title", "btnClose" }, new[] { panel.children[0].name, panel.children[1].name });
            Assert.Equal("Icon", panel.children[1].reference);
            Assert.Equal("Icon", repository.findChildDescriptionByInstanceName(panel, "btnClose").description.name);

            IImageDisplayElementDescription icon = (IImageDisplayElementDescription)ui.getDescriptionByReference("Icon");
            Assert.Equal("icon_tex", icon.textureReference.name);
            Assert.Equal(32f, icon.height);
            IFontElementDescription font = (IFontElementDescription)ui.getDescriptionByReference("Bold24");
            Assert.Equal(24f, font.size);
            Assert.True(font.bold && font.underline && !font.italic);
            IFlipbookDisplayElementDescription coin = (IFlipbookDisplayElementDescription)ui.getDescriptionByReference("Coin");
            Assert.Equal(24, coin.fps);
            Assert.Equal("spin", coin.sequences[0].label);
            Assert.Equal(3f, coin.sequences[0].frameReferences[0].duration);
        }

        /// <summary>
        /// An anchor over the packs, as AnchorViewInstanceBuilder sets one up, in a frame begun 0.3 s ago: its build
        /// time is spent (as while a screen loads), so builds go on in later frames.
        /// </summary>
        static AnchorView anchor(AssetManager assets)
        {
            DisplayDescriptionRepository repository = new DisplayDescriptionRepository(assets);
            AnchorView view = DisplayElementUtils.createView<AnchorView>("anchor");
            view.setup(view.element, repository, new DisplayObjectBuilderFactory(assets, repository, null));
            view._assetManager = assets;
            new Slingshot.Game.Game(new Point(512f, 384f), new Point(0.5f, 0.5f)).tick();
            System.Threading.Thread.Sleep(300);
            return view;
        }

        [Fact]
        public void AnchorSetTwiceToTheSameAssetWhileItBuildsShowsIt()
        {
            AnchorView view = anchor(packs());
            view.setAsset("hud", "Panel", "hud");
            view.setAsset("hud", "Panel", "hud");
            Assert.True(Loopback.pumpUntil(() => view.anchoredElement != null));
            Assert.Equal("Panel", view.anchoredElement.name);
        }

        [Fact]
        public void AnchorClearedBeforeItsAssetIsBuiltLeavesItsPackLoaded()
        {
            AssetManager assets = packs();
            IAssetPack hud = assets.getAssetPack("hud");
            hud.retain();   // held by another view
            AnchorView view = anchor(assets);
            view.setAsset("hud", "Panel", "hud");
            view.clear();
            Assert.Equal(AssetPackStatus.LOADED, hud.getStatus());
        }

        static XmlElement xml(string text)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(text);
            return document.DocumentElement;
        }

        [Fact]
        public void FlipbookReportsTheDurationOfTheNamedAnimationNotTheCurrentOne()
        {
            FlipbookElementDescription description = new FlipbookElementDescription(xml("<flipbook name='Pose' fps='10' />"));
            UnityEngine.GameObject pose = new UnityEngine.GameObject("Pose");
            FlipBook flipbook = pose.AddComponent<FlipBook>();
            flipbook.initialize();
            flipbook.addLabelWithMovieClip("idle", new MovieClip(new Slingshot.MovieClipData(null, new List<MetaSprite> { new MetaSprite() }, description, null)));
            flipbook.addLabelWithMovieClip("win", new MovieClip(new Slingshot.MovieClipData(null, new List<MetaSprite> { new MetaSprite(), new MetaSprite(), new MetaSprite() }, description, null)));
            AnimatedDisplayElement element = pose.AddComponent<AnimatedDisplayElement>();

            Assert.Equal("idle", flipbook.currentLabel);
            Assert.Equal(0.3f, element.getAnimationDuration("win"), 4);
            Assert.Equal(0.1f, element.getAnimationDuration("idle"), 4);
        }

        [Fact]
        public void TweenTrackFromXmlKeepsEachKeyframesNormalizedValues()
        {
            TweenAnimationProperty track = new TweenAnimationProperty(60, xml("<property type='alpha'>"
                + "<keyframe value='0.5' normalized='0.25' duration='30' timeValue='0' />"
                + "<bezierKeyframe value='0,0.5,1' normalized='0,0.75,1' duration='30' timeValue='30' /></property>"));

            Assert.Equal(0.25f, ((Dictionary<string, float>)track.keyframes[0].normalizedProperties)["alpha"]);
            Assert.Equal(new List<float> { 0, 0.75f, 1 }, ((Dictionary<string, List<float>>)track.keyframes[1].normalizedProperties)["bezier"]);
        }

        /// <summary>A builder whose build fails, as its own factory.</summary>
        class FailingBuilder : DisplayObjectBuilderBase, IDisplayObjectBuilderFactory
        {
            public FailingBuilder() : base(null) { }
            public IDisplayObjectBuilder createBuilderForDescription(IDisplayElementDescription description, string instanceName = null) { return new FailingBuilder(); }
            protected override void buildDisplayObject() { dispatchFailure("no texture"); }
        }

        [Fact]
        public void AnchorWhoseBuildFailedBuildsTheSameAssetWhenSetAgain()
        {
            AnchorView view = anchor(packs());
            view.displayObjectBuilderFactory = new FailingBuilder();
            Assert.Equal(0, view.setAssetByReference(new AssetReference("hud", "Panel", "hud")));
            Assert.Null(view.currentAssetReference);
            Assert.Equal(0, view.setAssetByReference(new AssetReference("hud", "Panel", "hud")));
        }

        [Fact]
        public void GridWithOneUnboundedStackSizesItsCanvasToOneEntryPerRow()
        {
            DisplayGlobalContext.setup();
            UIGridView grid = DisplayElementUtils.createView<UIGridView>("grid");
            grid.setup(UIGridFactory.createHorizontalGridManager());
            for (int i = 0; i < 3; i++)
            {
                UILayoutEntry entry = DisplayElementUtils.createView<UILayoutEntry>("cell");
                entry.setup("cell");
                entry.element.width = 100;
                entry.element.height = 40;
                grid.addEntry(entry);
                entry.initialize();
            }
            Assert.Equal(new UnityEngine.Vector2(100, 120), grid.element.gameObject.GetComponent<UnityEngine.RectTransform>().sizeDelta);
        }

        [Fact]
        public void MissingLibraryIsReportedAsAnAssetError()
        {
            DisplayDescriptionRepository repository = new DisplayDescriptionRepository(packs());
            Assert.Throws<AssetError>(() => repository.registerLibraryForReference(new AssetReference("nolib", "Panel", "nolib")));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => repository.getLibrary("nolib"));
        }
    }
}
