/*
 * Preview view of a slot's main game component. init must run before setup so the element's asset
 * reference exists. Suite "s1" and slot "wild" load "_Lobby_Component_wild_Main" from pack "s1".
 */
namespace Slingshot.Game
{
	using Slingshot.Display;
	using Slingshot.Assets;
	using Asset = global::Asset;

	public class SlotMainGameView : View
	{
		private const string SLOT_COMPONENT_PREFIX = "_Lobby_Component_";
		private const string SLOT_GAME_SUFFIX = "_Main";
		public IAssetReference slotMainAssetRef;

		[Asset(reference="slotMainAssetRef")]
		override public DisplayElement element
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

		public void init(string suiteId, string slotId)
		{
			slotMainAssetRef = new Torlador.Assets.AssetReference(suiteId, SLOT_COMPONENT_PREFIX + slotId + SLOT_GAME_SUFFIX, suiteId);
			setup("SlotMainGameIcon", false);
		}
	}
}
