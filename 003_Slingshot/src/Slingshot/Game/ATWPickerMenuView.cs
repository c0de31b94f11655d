/*
 * Menu entry for a picker layout: setup points the asset reference at the pack's component menu
 * asset and stores the mode text, and initialization writes that text and prepares the reveal and
 * cycle display states that playReveal and playCycle run with a completion callback.
 */
using Slingshot.Display;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class ATWPickerMenuView : UILayoutEntry
	{
		public IAssetReference assetRef;

		[Asset(parent = "element", name = "txt")]
		public ITextDisplayElement txtGame;

		string _mode;

		[Asset(reference = "assetRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		public new void setup(string pack, string mode)
		{
			assetRef = new AssetReference(pack, "_Components_ComponentMenuGame", pack);
			_mode = mode;

			base.setup("ATWPickerMenuView");
		}

		protected override void onInitialize ()
		{
			base.onInitialize();

			txtGame.text = _mode;
			element.setUpDisplayState("reveal");
			element.setUpDisplayState ("cycle");
		}

		public void playCycle(System.Action<IDisplayElement> callback)
		{
			element.playDisplayState ("cycle", callback);
		}
		public void playReveal(System.Action<IDisplayElement> callback)
		{
			element.playDisplayState ("reveal", callback);
		}
	}
}
