/*
 * Builds the small views that show what a pick awarded, choosing a layout by the result's name or
 * type and filling in its number or text once the view has loaded. The constructor keeps the asset
 * library and the picker model, whose bet multiplier scales counts that ask for it. makeAwardView
 * picks one of three private builders. Each builder derives the asset name from the item type and
 * whether the exposed variant is wanted. Text and amounts are written through callWhenInitialized,
 * because the child text elements only exist after loading.
 */
using System;
using Slingshot.Display;

namespace Slingshot.Game
{
    public class ATWAwardItemViewFactory
    {
        private string _library;
		private PickerModel _pickerModel;

        public ATWAwardItemViewFactory(string library, PickerModel pickerModel)
        {
            _library = library;
			_pickerModel = pickerModel;
        }

        public View makeAwardView(PickerResult pickResult, bool expose = false, bool strike = false)
        {
			// The count is scaled only when the result asks for it. For example, count 250 with
			// betMultiplier 2 gives 500; the cast truncates any fraction.
			long count = pickResult.applyMultiplier ? (long)(pickResult.count * _pickerModel.betMultiplier) : pickResult.count;

			// In strike mode only a whammy gives a view. Any other result falls through to the
			// null return below.
			if (strike)
			{
				if (pickResult.type == PickerResultType.WHAMMY)
				{ 
					return makeAwardedItemWithoutAmountView("strike", expose);
				}
			}
			else
			{
				// The name checks run before the whammy type check, so a whammy result named
				// "coins", "diamonds" or "picks" is shown as that item and not as a strike.
				if (pickResult.name.Equals("coins"))
		        {
		            // Coins are shown divided by 100 using integer division. For example, 500
		            // shows 5 and 250 shows 2.
		            return makeAwardedItemWithAmountView("coins", (long)(count / 100), expose);
		        }
	            else if (pickResult.name.Equals("diamonds"))
	            {
	                return makeAwardedItemWithAmountView("diamonds", (long)(count), expose);
	            }
	            else if (pickResult.name.Equals("picks"))
	            {
	                return makeAwardedWithTextItemView("picks", "+" + count, expose);
	            }
	            else if (pickResult.type.Equals(PickerResultType.WHAMMY))
	            {
	                return makeAwardedItemWithoutAmountView("strike", expose);
	            }
	            else if (pickResult.name.Equals("multiplier"))
	            {
	                return makeAwardedWithTextItemView("multiplier", "x" + count, expose);
	            }
			}
            // Null is returned for any name or type not matched above, and for non-whammy results
            // in strike mode, so callers must handle a missing view.
            return null;
        }

        private View makeAwardedItemWithAmountView(string type, long count, bool expose)
        {
            // For example, expose true and type "coins" gives "_AwardItems_AwardItemExpose_coins",
            // and expose false gives "_AwardItems_AwardItem_coins".
            string viewName = "_AwardItems_AwardItem" + ((expose) ? "Expose_" : "_") + type;
            ATWAwardItemView view = DisplayElementUtils.createView<ATWAwardItemView>(viewName, null, null, null);
            view.setup(_library, viewName);
            // The amount is written only after the asset has loaded, so the "txt" child can be
            // found by name. The view is passed back as param[0].
            view.callWhenInitialized((object[] param) =>
            {
                IDisplayElement rootElement = (param[0] as ATWAwardItemView).element;
                ITextDisplayElement amountText = rootElement.getTextChildElementByName("txt", true);
                amountText.setTextWithNumber(count);
            }, view);

            return view;
        }

        private View makeAwardedItemWithoutAmountView(string type, bool expose)
        {
            string viewName = "_AwardItems_AwardItem" + ((expose) ? "Expose_" : "_") + type;
            ATWAwardItemView view = DisplayElementUtils.createView<ATWAwardItemView>(viewName, null, null, null);
            view.setup(_library, viewName);
            return view;
        }

        private View makeAwardedWithTextItemView(string type, string text, bool expose)
        {
            string viewName = "_AwardItems_AwardItem" + ((expose) ? "Expose_" : "_") + type;
            // The view object is named "emptyView", but the asset that setup loads is still the
            // type-specific viewName.
            ATWAwardItemView emptyView = DisplayElementUtils.createView<ATWAwardItemView>("emptyView", null, null, null);
            emptyView.setup(_library, viewName);
            emptyView.callWhenInitialized(setTextItem, emptyView, text);

            return emptyView;
        }

        /// <summary>
        /// Runs once the view has loaded. It receives the view and the text in the order given to
        /// callWhenInitialized.
        /// </summary>
        private void setTextItem(object[] args)
        {
            View emptyView = (View)args[0];
            string text = (string)args[1];

            ITextDisplayElement textElement = emptyView.element.getChildElementByClass<ITextDisplayElement>(true);
            // Localization is turned off so the literal "+3" or "x2" is shown as is and is not
            // treated as a key.
            textElement.textLocalizationEnabled = false;
            textElement.text = text;
        }
    }
}
