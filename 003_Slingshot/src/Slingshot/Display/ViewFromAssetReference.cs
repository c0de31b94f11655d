/*
 * View whose element is tied to an asset reference: the Asset attribute names the contentRef
 * field.
 */
using UnityEngine;
using Slingshot;
using Slingshot.Assets;


namespace Slingshot.Display {
	public class ViewFromAssetReference : View {
		public IAssetReference contentRef;

		public ViewFromAssetReference() : base() {
		}

		[Asset(reference="contentRef")]
		override public DisplayElement element {
			get {
				return _element;
			}
			set {
				_element = value;
			}
		}

		/// <summary>
		/// contentRef is set before base.setup, so signalViewConstructed listeners already see it.
		/// </summary>
		public void setup(IAssetReference assetRef, string name = null, bool isInteractive = false) {
			contentRef = assetRef;
			base.setup(name, isInteractive);
		}
	}
}
