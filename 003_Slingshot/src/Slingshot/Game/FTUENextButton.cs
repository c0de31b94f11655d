/*
 * A view that loads a fixed FTUE panel asset from the "lobby_V2" pack and binds its next button
 * and ripple animation. setup sets the asset reference before base setup, and playAnim starts the
 * ripple's "idle" state.
 */
namespace Slingshot.Game
{
	public class FTUENextButton : Slingshot.Display.View
	{
		public Slingshot.Assets.IAssetReference contentRef;

#pragma warning disable 0649
		[Asset(parent = "element", name = "btnFTUE")]
		public Slingshot.Display.UIButton btnNext;

		[Asset(parent = "element", name = "Ripple_Anim")]
		public Slingshot.Display.IDisplayElement rippleAnim;
#pragma warning restore 0649
		
		#region Public Properties
		[Asset(reference="contentRef")]
		public override Slingshot.Display.DisplayElement element
		{
			get	{
				return _element;
			}
			set {
				_element = value;
			}
		}
		#endregion
		
		public FTUENextButton()
		{
		}
		
		public void setup(string name)
		{
			contentRef = new Torlador.Assets.AssetReference("lobby_V2", "_MovieClips_panel_FTUE", "lobby_V2");
			base.setup(name);
		}

		public void playAnim()
		{
			// There is no null check here, so this relies on the Asset binding having filled
			// rippleAnim.
			rippleAnim.playDisplayState("idle", null, -1, 1f);
		}
	}
}
