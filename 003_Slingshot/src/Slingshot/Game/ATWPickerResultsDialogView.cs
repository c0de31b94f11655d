/*
 * Results dialog for the picker round. Setup takes the layout and avatar assets from two packs and
 * stores the dismissal callback; initialization prepares display states and the avatar controller,
 * and being placed in front plays the intro. Rows are added through the write-only coinsAwarded,
 * diamondsAwarded and awardSubtext setters and setMultiplierText, each call appending one row to
 * resultsGrid. Two seconds after the intro finishes the dialog closes itself and then invokes the
 * callback.
 */
using Slingshot.Core;
using Slingshot.Display;
using System.Collections.Generic;
using Slingshot.Assets;
using System;
using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class ATWPickerResultsDialogView : UIDialogView, IViewBlocksAndroidBackButton
	{
		public IAssetReference gameAssetRef;

		[Asset(parent = "element", name = "panelBonusPickerResults")]
		public IDisplayElement resultsDialog;

		[Asset(parent = "element", name = "layoutMenu")]
		public UIListView resultsGrid;

		[Asset(parent = "element", name = "anchorMrM")]
		public AnchorView anchorMrM;

		public IAssetReference avatarRef;

		[Asset(reference = "avatarRef", manualAddChild="true")]
		public AvatarView avatar;

		protected System.Action _callback;
		private string _pack;

		private ATWPickerResultsItemView _coinResults;
		private ATWPickerResultsItemView _diamondResults;
		private ATWPickerResultsItemView _textResults;

		private PickerMrDalvatiaController _avatarController;

		[Asset(reference = "gameAssetRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		public new void setup(string pack, string avatarPack, System.Action callback)
		{
			_pack = pack;
			gameAssetRef = new AssetReference(pack, "PositionBonusPickerResults", pack);
			_callback = callback;

			avatarRef = new AssetReference(avatarPack, "MrDalvatia", avatarPack);

			base.setup("ATWPickerResultsDialogView");
		}

		protected override void onInitialize ()
		{
			base.onInitialize ();

			resultsGrid.setEntriesPivot(new Vector2(0.5f, 1.0f));
			element.setUpDisplayState ("intro");
			element.setUpDisplayState ("outro");
			resultsDialog.setUpDisplayState ("idle");

			_avatarController = new PickerMrDalvatiaController (avatar, false);
		}

		public override void onPlacedInFront()
		{
			base.onPlacedInFront();

			anchorMrM.setView(avatar, true);
			_avatarController.doExit();
			element.playDisplayState ("intro", onIntroComplete);
		}

		private void onIntroComplete(IDisplayElement element)
		{
			resultsDialog.playDisplayState ("idle");

			// The dialog dismisses itself on this timer, so no input is needed to leave it.
			TimerPlus.startAlarm (2000, onOutroComplete);
		}

		private void onOutroComplete()
		{
			// close runs before the callback, so the callback sees the dialog already closed.
			close ();
			_callback ();
		}

		public double coinsAwarded
		{
			set
			{
				// Each assignment creates a new row, so setting this twice shows two coin rows.
				_coinResults = DisplayElementUtils.createView<ATWPickerResultsItemView> ();
				_coinResults.setup (_pack, value, "coins");
				resultsGrid.addEntry (_coinResults);
			}
		}

		public float diamondsAwarded
		{
			set
			{
				_diamondResults = DisplayElementUtils.createView<ATWPickerResultsItemView> ();
				// Diamonds are passed as text: a fixed prefix plus the localized number.
				_diamondResults.setup (_pack, "O " + TextLocalizer.current.getTextForNumber (value), "diamonds");
				resultsGrid.addEntry (_diamondResults);
			}
		}

		public string awardSubtext
		{
			set
			{
				// The pick count is placed into the "picker_subtext" localized string as
				// totalPicks.
				string text = TextLocalizer.current.getTextWithNamedParameters ("picker_subtext", new Dictionary<string, string> () { { "totalPicks", value } });
				_textResults = DisplayElementUtils.createView<ATWPickerResultsItemView> ();
				_textResults.setup (_pack, text, "textInfo");
				resultsGrid.addEntry (_textResults);
			}
		}

		public void setMultiplierText(double betMultiplier, List<PickerAward> multipliers)
		{
			// Builds one text row: the bet divided by 100, then " x n" per multiplier award, so
			// bet 500 with multipliers 2 and 3 reads "5 x 2 x 3".
			string textMultiplier = (betMultiplier / 100).ToString ();
			foreach(PickerAward awardItem in multipliers)
			{
				if (awardItem.name == "multiplier") 
				{
					textMultiplier += " x " + awardItem.count.ToString ();
				}
				betMultiplier *= awardItem.count;
			}

			ATWPickerResultsItemView multiplierView = DisplayElementUtils.createView<ATWPickerResultsItemView> ();
			multiplierView.setup (_pack, textMultiplier, "textInfo");
			resultsGrid.addEntry (multiplierView);
		}
	}
}
