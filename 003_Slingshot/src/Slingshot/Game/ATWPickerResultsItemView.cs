/*
 * One row of the picker results, built from the pack's "_Rewards_Rewards_" asset for the given
 * type. The text overload shows its string as is with localization off; the numeric overload
 * clears the text so initialization instead wraps the text element in a coin meter that counts
 * from 0 up to the value.
 */
using Slingshot.Display;
using Slingshot.Assets;
using System;
using Slingshot.Game;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class ATWPickerResultsItemView : UILayoutEntry
	{
		public IAssetReference assetRef;

		[Asset(parent = "element", name = "txt")]
		public ITextDisplayElement txtGame;

		CoinTextMeterView _coinView;
		string _text;
		double _value;

		[Asset(reference = "assetRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		public new void setup(string pack, string text, string type)
		{
			assetRef = new AssetReference(pack, "_Rewards_Rewards_" + type, pack);
			_text = text;

			base.setup("ATWPickerMenuView");
		}
		public void setup(string pack, double value, string type)
		{
			assetRef = new AssetReference(pack, "_Rewards_Rewards_" + type, pack);
			_text = null;
			_value = value;

			base.setup("ATWPickerMenuView");
		}

		protected override void onInitialize ()
		{
			base.onInitialize();
			txtGame.textLocalizationEnabled = false;

			// Choosing by empty text means a text row given an empty string also gets the meter.
			if (String.IsNullOrEmpty (_text)) 
			{
				_coinView = DisplayElementUtils.createViewFromElement<CoinTextMeterView> (txtGame);
				_coinView.setup ("coinView");
				_coinView.currentValue = 0;
				_coinView.prefix = "@ ";
				_coinView.setNextValue (_value); 
			} 
			else 
			{
				txtGame.text = _text;
			}
		}
	}
}
