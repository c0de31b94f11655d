/*
 * The shared base for pay-table pages. setupPayTablePageView stores the slot config and the
 * description model for subclasses, and builds the asset reference that the element property loads
 * from. It then calls setup with a name derived from the asset name, so each page gets its own
 * setup name.
 */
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
	public class PayTablePageView : View
	{
		public IAssetReference elementReference;

		public PayTablePageView() {}


		[Asset(reference="elementReference")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}

		protected SlotConfig _slotConfig;
		protected MachineModeDescriptionModel _descriptionModel;


		public void setupPayTablePageView(SlotConfig config, 
			MachineModeDescriptionModel descriptionModel, 
			string assetName,
			string library = "payTable") {
			_slotConfig 				= config;
			_descriptionModel 			= descriptionModel;
			// The library string is passed as both the first and the third argument of the
			// reference.
			elementReference			= new AssetReference(library, assetName, library);
			setup("PayTablePageView"+assetName, false);
		}
	}
}
