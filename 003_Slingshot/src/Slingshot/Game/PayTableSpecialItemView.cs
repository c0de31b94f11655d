/*
 * One item on the special page: a description text and a set of symbol anchors. onInitialize
 * collects the element's child anchor views in the order getChildViews returns them, hides the
 * description and hides the view. setConfig shows the description when the config has a textId. It
 * then loads "reel_" plus the symbol id into each anchor, pairing anchor i with symbol i, and
 * shows the view.
 */
using System;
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
	public class PayTableSpecialItemView : View
	{
		public PayTableSpecialItemView() {}

		[Asset(manual="true")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}
		
		[Asset(parent="element", name="txtDescription")]
		public TextView txtDescription {get;set;}

		private BetterList<AnchorView> _anchors;

		protected override void onInitialize() {
			base.onInitialize();

			_anchors									= new BetterList<AnchorView>();
			AnchorView[] list 							= _element.getChildViews<AnchorView>(false);
			for (int i = 0; i < list.Length; i+=1)
			{
				_anchors.Add(list[i]);
			}
			txtDescription.setSingleLine(false);
			txtDescription.visible						= false;
			hide();
		}
		private int compareAnchorNames(AnchorView a, AnchorView b) {
			// Orders two anchors by the names of their elements, using string.CompareTo.
			return a.element.name.CompareTo(b.element.name);
		}
		public void setConfig(PayTableSpecialItemConfig config, SlotConfig slotConfig) {
			if (config.HasProperty("textId")) {
				txtDescription.text						= config.textId;
				txtDescription.visible					= true;
			}
			// Stops at the shorter of the two counts. Example: three anchors and two symbol ids
			// fill the first two anchors and leave the third unchanged.
			for (int i = 0; i < _anchors.size && i < config.symbolIds.Count; i+=1)
			{
				_anchors[i].setAssetByReference(new AssetReference(slotConfig.resourcesPack, "reel_" + config.symbolIds[i], slotConfig.resourcesPack));
			}
			show();
		}
	}
}
