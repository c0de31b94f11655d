/*
 * Page base whose element loads through elementReference. setupTournamentsPageView builds that
 * reference from library and asset name before calling setup, which names the view after the
 * asset.
 */
using Slingshot.Assets;
using Slingshot.Display;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentsPageView : MediatedView
	{
		public IAssetReference elementReference;

		[Asset(name = "element", reference = "elementReference")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}

		public void setupTournamentsPageView(string assetName, string library = "tournaments")
		{
			elementReference = new AssetReference(library, assetName, library);
			setup("TournamentsPageView" + assetName, true);
		}
	}
}
