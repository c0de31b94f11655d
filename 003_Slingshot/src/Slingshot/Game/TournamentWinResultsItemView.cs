/*
 * Shows one reward entry. Setup picks the reward's asset by name from the given pack and stores
 * the amount, and initialization writes the formatted amount into the nested text.
 */
using Slingshot.Core;
using Slingshot.Display;
using Slingshot.Rest;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Assets;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class TournamentWinResultsItemView : UILayoutEntry
	{
		public IAssetReference assetRef;

		private ulong  _number;

		private BigNumberFormatter _bigNumberFormatter;

		[Asset(reference = "assetRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		[Asset(parent = "element", name = "txt")]
		public IDisplayElement txtAmountContainer { get; set; }

		[Asset(parent = "txtAmountContainer", name = "txt")]
		public ITextDisplayElement txtGame { get; set; }

		public void setupTournamentWinResultsItemView (string pack, ulong number, string type)
		{
			// The asset name is the fixed prefix followed by the reward type.
			assetRef = new AssetReference(pack, "_Rewards_Rewards_" + type, pack);
			_number = number;
			_bigNumberFormatter = new BigNumberFormatter();
			setup("TournamentWinResultsItemView");
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			// Localization is off so the formatted number is shown as it is. The amount is
			// integer-divided by 100 before formatting, so 12345 is formatted as 123.
			txtGame.textLocalizationEnabled = false;
			txtGame.text = "@" + _bigNumberFormatter.format (_number/100);
		}
	}
}
