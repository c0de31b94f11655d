/*
 * One prize table row. setup copies a prize model's rank range and parsed award value.
 * onInitialize later fills the place and prize texts from those stored fields.
 */
using System.Collections.Generic;
using Slingshot.Assets;
using Slingshot.Display;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class TournamentsPrizeTableEntryView : UILayoutEntry
	{
		[Asset(
			library = "tournamentsHud",
			pack = "tournamentsHud",
			name = "_Components_Component_Prize"
		)]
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

		[Asset(name = "txtPlace", parent = "element")]
		public TextView txtPlace { get; set; }

		[Asset(name = "txtPrize", parent = "element")]
		public TextView txtPrize { get; set; }

		public IAssetReference assetRef;

		private uint _minRank;
		private uint _maxRank;
		private float _prize;

		public void setup(TournamentPrizeModel prizeModel)
		{
			if (prizeModel != null)
			{
				_minRank = prizeModel.minRank;
				_maxRank = prizeModel.maxRank;
				float val = 0;
				// If the value does not parse, the prize stays 0. If the model is null, all three
				// fields keep their defaults.
				float.TryParse(prizeModel.award.value, out val);
				_prize = val;
			}
			setup("TournamentsPrizeTableEntryView", false);
		}

		protected override void onInitialize()
		{
			base.onInitialize();

			txtPlace.text = "tournaments_prizeTable_ranking";
			txtPlace.replaceTextParameters(new Dictionary<string, string>()
			{
				{ "highRank", _minRank.ToString() },
				{ "lowRank", _maxRank.ToString() }
			});
			// The stored value is divided by 100 and floored, so 12550 shows as 125.
			txtPrize.setTextWithNumber(Mathf.Floor(_prize / 100.0f));
			Image img = element.addComponent<Image>();
			img.color = new Color(1, 0, 0, 0);
		}
	}
}
