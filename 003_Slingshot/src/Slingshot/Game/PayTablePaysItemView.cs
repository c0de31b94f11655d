/*
 * One row of the pays page: a symbol image and up to three pairs of texts, each pairing a match
 * count with its award. onInitialize puts the six text fields into a three-by-two grid, hides them
 * all and hides the view. setConfig applies the data at once if the view is ready, and otherwise
 * queues it with callWhenInitialized. The queued arguments are unpacked in
 * onPayTablePaysItemInited. setConfigAterInit loads the reel image for the symbol, fills one grid
 * row per combo pay in list order, and then shows the view.
 */
using System;
using System.Collections.Generic;
using Slingshot.Display;
using UnityEngine;
using Slingshot.Assets;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using Slingshot.Core;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using calvetra.cascade.proto;
using Torlador.Assets;
using View = Slingshot.Display.View;

namespace Slingshot.Game { 
	public class PayTablePaysItemView : View
	{
		public PayTablePaysItemView() {}

		[Asset(manual="true")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}
		
		[Asset(parent="element", name="anchorPayTableReelSymbols")]
		public AnchorView symbolAnchor {get;set;}

		[Asset(parent="element", name="txtAmtA")]
		public ITextDisplayElement txtAmtA {get;set;}

		[Asset(parent="element", name="txtAmtB")]
		public ITextDisplayElement txtAmtB {get;set;}

		[Asset(parent="element", name="txtAmtC")]
		public ITextDisplayElement txtAmtC {get;set;}

		[Asset(parent="element", name="txtAmtA1")]
		public ITextDisplayElement txtAmtA1 {get;set;}

		[Asset(parent="element", name="txtAmtB1")]
		public ITextDisplayElement txtAmtB1 {get;set;}

		[Asset(parent="element", name="txtAmtC1")]
		public ITextDisplayElement txtAmtC1 {get;set;}

		private SlotConfig _slotConfig;
		private string _symbolId;

		private ITextDisplayElement[,] _orderedTextElements;

		protected override void onInitialize() {
			base.onInitialize();
			// Each row is one combo pay. Column 0 holds the match count and column 1 holds the
			// award, for rows A, B and C.
			_orderedTextElements = new ITextDisplayElement[3, 2]{{txtAmtA, txtAmtA1},{txtAmtB, txtAmtB1},{txtAmtC, txtAmtC1}};
			for (int i = 0; i < _orderedTextElements.GetLength(0); i+=1)
			{
				_orderedTextElements[i, 0].visible = false;
				_orderedTextElements[i, 1].visible = false;
			}
			// The item stays hidden until a config is applied. An item that never gets one remains
			// invisible.
			hide();
		}
		private void onPayTablePaysItemInited(params object[] args) {
			// Arguments are read by position: 0 is the symbol id, 1 is the slot config, 2 is the
			// list. This must match the order passed to callWhenInitialized in setConfig. If any
			// of them is missing or of the wrong type, nothing is applied and the view stays
			// hidden.
			string symbolId 												= args is Array && args.Length > 0 ? args[0] as string : null;
			SlotConfig slotConfig 											= args is Array && args.Length > 1 ? args[1] as SlotConfig : null;
			List<PayTableSymbolComboPay> symbolComboPays					= args is Array && args.Length > 2 ? args[2] as List<PayTableSymbolComboPay> : null;
			if (symbolId != null && slotConfig != null && symbolComboPays != null) {
				setConfigAterInit(symbolId, slotConfig, symbolComboPays);
			}
		}
		public void setConfig(string symbolId, SlotConfig slotConfig, List<PayTableSymbolComboPay> symbolComboPays) {
			// Checking isReady makes sure the grid built in onInitialize exists before it is
			// written to.
			if (isReady) {
				setConfigAterInit(symbolId, slotConfig, symbolComboPays);
			} else {
				callWhenInitialized(onPayTablePaysItemInited, symbolId, slotConfig, symbolComboPays);
			}
		}
		private void setConfigAterInit(string symbolId, SlotConfig slotConfig, List<PayTableSymbolComboPay> symbolComboPays) {
			_slotConfig 							= slotConfig;
			_symbolId								= symbolId;
			// The image asset name is "reel_" plus the symbol id, loaded from the slot config's
			// resources pack. Example: symbol "A1" gives "reel_A1".
			symbolAnchor.setAssetByReference(new AssetReference(_slotConfig.resourcesPack, "reel_" + _symbolId, _slotConfig.resourcesPack));
			int index 								= 0;
			foreach (PayTableSymbolComboPay symbolComboPay in symbolComboPays) {
				// Combo pays beyond the third are ignored. Rows that get no combo pay stay hidden.
				// Example: two combo pays show rows A and B, and row C stays hidden.
				if (_orderedTextElements != null && index < _orderedTextElements.GetLength(0)) {
					_orderedTextElements[index, 0].textLocalizationEnabled 		= false;
					_orderedTextElements[index, 0].text 						= symbolComboPay.match.ToString();
					_orderedTextElements[index, 0].visible 						= true;
					_orderedTextElements[index, 1].textLocalizationEnabled 		= false;
					// The award is formatted by the current TextLocalizer's integer formatter; the
					// match count uses plain ToString.
					_orderedTextElements[index, 1].text 						= TextLocalizer.current.getTextForInt(symbolComboPay.award);
					_orderedTextElements[index, 1].visible 						= true;
					index+=1;
				}
			}
			show();
		}
	}
}
