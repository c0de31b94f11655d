/*
 * Fills the pays page of the pay table with one item per paying symbol. setupPagePaysView stores
 * the pays config, runs the shared page setup and defers the rest until the element is
 * initialized. Then onPayTablePageInited groups each symbol's combo pays by symbol id and sorts
 * the symbol descriptions. It assigns the symbols, in that order, to child slots named "payTable"
 * plus a suffix. A symbol with no pay entry uses no slot, and symbols beyond the nine slots are
 * not shown.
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

namespace Slingshot.Game { 
	public class PayTablePagePaysView : PayTablePageView
	{
		public PayTablePagePaysView() {}

		static private string ITEM_ORDER_BASE = "payTable";
		/// <summary>
		/// There are nine slot suffixes. The position in this array decides which sorted symbol
		/// lands in which named child view.
		/// </summary>
		static private string[] ITEM_ORDER_SUFFIX = new string[]{"Wild", 
																"Major1", 
																"Major2", 
																"Major3", 
																"Mid1", 
																"Mid2", 
																"Mid3", 
																"Minor1", 
																"Minor2"};
		private PayTablePaysPageConfig _paysConfig;


		public void setupPagePaysView(SlotConfig config, 
			PayTablePaysPageConfig paysConfig, 
			MachineModeDescriptionModel descriptionModel, 
			string assetName,
			string library = "payTable") {

			_paysConfig 				= paysConfig;
			setupPayTablePageView(config, descriptionModel, assetName, library);
			// The page's child views exist only after initialization, so the item lookup has to
			// wait for this callback.
			callWhenInitialized(onPayTablePageInited);
		}
		private void onPayTablePageInited(params object[] args) {
			List<SymbolDescription> symbolDescriptions 							= _descriptionModel.symbolDescriptionsVector;
			Dictionary<string, List<PayTableSymbolComboPay>> symbolComboPaysBySymbolId 
																				= PayTableSymbolComboPayUtils.createSymbolComboPaysBySymbolId(_paysConfig.symbolComboIds, _descriptionModel.symbolCombosById);
			int index 															= 0;
			// Sorts the list returned by the model in place: first by the first character of the
			// id, descending, then by the full id, ascending. Example: "a2", "b1", "a1" becomes
			// "b1", "a1", "a2".
			symbolDescriptions.Sort((x, y) => {
				if (y.id[0] == x.id[0]) {
					return x.id.CompareTo(y.id);
				} else {
					return y.id[0].CompareTo(x.id[0]);
				}
			});
			foreach (SymbolDescription symbol in symbolDescriptions) {
				if (index < ITEM_ORDER_SUFFIX.Length) {
					// index only advances when a slot is filled, so the slots are filled with no
					// gaps.
					if (symbolComboPaysBySymbolId.ContainsKey(symbol.id) && symbolComboPaysBySymbolId[symbol.id] !=null) {
						PayTablePaysItemView view;
						view = getChildViewByName(ITEM_ORDER_BASE+ITEM_ORDER_SUFFIX[index], true) as PayTablePaysItemView;
						view.setConfig(symbol.id, _slotConfig, symbolComboPaysBySymbolId[symbol.id]);
						index++;
					}
				}
			}
		}
	}
}
