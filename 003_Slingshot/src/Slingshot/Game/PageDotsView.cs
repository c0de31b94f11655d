/*
 * A single page dot, whose element is the lobby_V2 page-dot clip. It starts in the "inactive"
 * animation, and toggle switches between the "active" and "inactive" animations.
 */
using Slingshot.Assets;
using Slingshot.Display;
using Torlador.Assets;

namespace Slingshot.Game
{
  public class PageDotsView : UILayoutEntry
  {
    public IAssetReference contentRef;
    [Asset(parent = "element", name = "animation")]
    public AnimatedDisplayElement _dot;

    [Asset(reference = "contentRef")]
    public override DisplayElement element
    {
      get
      {
        return this._element;
      }
      set
      {
        this._element = value;
      }
    }

    public void setup(string name)
    {
      // contentRef must be set before base.setup, because the element asset attribute resolves
      // through contentRef.
      this.contentRef = new AssetReference("lobby_V2", "_MovieClips_GenericPageDots", "lobby_V2");
      base.setup(name, false);
    }

    protected override void onInitialize()
    {
      this._dot.startAnimation("inactive", 0, null, 1f);
      base.onInitialize();
    }

    public void toggle(bool visible)
    {
      this._dot.startAnimation(!visible ? "inactive" : "active", 0, null, 1f);
    }
  }
}
