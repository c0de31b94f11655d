/*
 * Shows a chance-pack reveal. The pack plays an intro animation, then shows the item loaded into
 * its anchor. setRevealReferences must run before setup, because setup and onInitialize read both
 * references.
 */
using Slingshot.Display;
using Slingshot.Assets;

namespace Slingshot.Game
{
	public class RainingMoneyChancePackView : UILayoutEntry
	{
		[Asset(reference="revealedItemRef", manualAddChild="true")]
        public View revealedItem { get; set; }
        
        public IAssetReference revealedItemRef;
        
    	[Asset(reference="revealAnimRef")]
        public override DisplayElement element { get { return _element; } set { _element = value; } }

        [Asset(parent="element", name="anchorCollectionItem")]
        public AnchorView anchor { get; set; }

        public IAssetReference revealAnimRef;

        public void setRevealReferences(IAssetReference revealAnimRef, IAssetReference revealedItemRef)
        {
        	this.revealAnimRef = revealAnimRef;
        	this.revealedItemRef = revealedItemRef;
        }

		public override void setup(string name = null, bool isInteractive = false)
        {
            // The base setup is named after the revealed item reference, and any name passed in is
            // ignored.
            base.setup(revealedItemRef.name);
        }

		protected override void onInitialize()
        {
        	base.onInitialize();
        	this.anchor.setAssetByReference(revealedItemRef);
        }

        public void beginReveal()
        {
        	anchor.hide();
        	// The anchor stays hidden until the intro's completion callback plays "reveal" and
        	// shows it.
        	element.playDisplayState("intro", finishRevealAnimation);
        }

        public void finishRevealAnimation(IDisplayElement element)
        {
			element.playDisplayState("reveal");
			anchor.show();
        }

		/// <summary>
		/// Plain stored values that nothing in this class reads.
		/// </summary>
		public uint quantity { get { return _quantity; } set { _quantity = value; } }

		public string id { get { return _id; } set { _id = value; } }

		private string _id;

		private uint _quantity;
	}
}
