/*
 * A pay table page that lists the machine's paylines in a grid. After the shared page setup,
 * initialization walks the mode's ordered pattern list. For each pattern whose id contains "line",
 * it adds one entry view, passing the id minus its first four characters and the slot config's
 * resource pack.
 */
using System;
using Slingshot.Display;
using calvetra.cascade.proto;
using System.Collections.Generic;
using Slingshot.Core;

namespace Slingshot.Game
{
	public class PayTablePagePaylinesView : PayTablePageView
	{
		private static string PATTERN_PREFIX = "line";
		
		[Asset(name = "paylinesGrid", parent = "element")]
		public UIGridView paylinesGrid;
		
		public void setupPagePaylinesView(SlotConfig config, MachineModeDescriptionModel descriptionModel, string assetName, string library = "payTable")
		{
			setupPayTablePageView(config, descriptionModel, assetName, library);
		}

		protected override void onInitialize(){
			
			base.onInitialize();
			populateGridWithPaylines();
		}

		private void populateGridWithPaylines()
		{
			List<PatternDescription> patternsOfReels =  _descriptionModel.patternDescriptionsVector;
			int prefixTrimNumber = PATTERN_PREFIX.Length;
			
			foreach(PatternDescription patternDescription in patternsOfReels)
			{
				// Matches "line" anywhere in the id but then cuts the first prefix-length
				// characters, so ids are expected to start with the prefix. Example: "line12"
				// yields "12".
				if(patternDescription.id.IndexOf(PATTERN_PREFIX) >= 0)
				{
					PayTablePaylineEntryView paylineEntryView = DisplayElementUtils.createView<PayTablePaylineEntryView>( string.Empty, null, typeof(ImageElement), null);
					paylineEntryView.setupPaylineEntryView(patternDescription.id.Substring(prefixTrimNumber), _slotConfig.resourcesPack);
					paylinesGrid.addEntry(paylineEntryView, -1);
				}
			}
		}
	}
}
