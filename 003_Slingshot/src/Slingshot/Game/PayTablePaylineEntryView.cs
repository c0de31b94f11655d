/*
 * A layout entry that shows one payline image. setupPaylineEntryView points the image reference at
 * "_paytable_Payline" plus the given number in the given library. onInitialize then centres the
 * image on the entry's origin and adds it as a child of the element.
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

namespace Slingshot.Game { 
	public class PayTablePaylineEntryView : UILayoutEntry
	{
		public PayTablePaylineEntryView() {}

		[Asset(name="element", manual="true")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}

		[Asset(reference="paylineReference")]
		public IDisplayElement paylineImageElement;

		public IAssetReference paylineReference;

		public void setupPaylineEntryView(string number, string resourcesLibrary)
		{
			paylineReference = new AssetReference(resourcesLibrary, "_paytable_Payline"+number, resourcesLibrary);
			setup("_paytable_Payline"+number, false);										
		}


		protected override void onInitialize()
		{
			base.onInitialize();
			// Shifting by minus half the size centres the image. Example: a width of 200 gives x =
			// -100.
			paylineImageElement.x = (float)( paylineImageElement.width* -0.5);
			paylineImageElement.y = (float)( paylineImageElement.height* -0.5) ;
			element.addChild(paylineImageElement);
		}
	}
}
