/*
 * Wraps a loaded display asset used as an FTUE instruction graphic, such as an arrow or a ripple.
 * setup builds the asset reference from a pack and name before running base setup. onInitialize
 * turns on localization for the optional label and starts the optional animation in its "idle"
 * state. setText is deferred until initialization, then writes to the bound label or, failing
 * that, to the first Unity Text found under the element.
 */
using UnityEngine;
using UnityTextView = UnityEngine.UI.Text;

namespace Slingshot.Display
{
	public class FTUEInstructionView : View
	{
		#region Constructor
		public FTUEInstructionView()
		{
		}
		#endregion

		#region Assets
		public Slingshot.Assets.IAssetReference contentRef;
		
		[Asset(parent = "element", name = "labelText", optional = "true")]
		public TextElement _labelText;
		
		[Asset(parent = "element", name = "anim1", optional = "true")]
		public IDisplayElement _anim1;
		#endregion
		
		#region Public Properties
		[Asset(reference="contentRef")]
		public override DisplayElement element
		{
			get	{
				return _element;
			}
			set {
				_element = value;
			}
		}
		#endregion
		
		#region Public Interface
		public void setup(string pack, string name = null, bool isInteractive = false)
		{
			// The pack string is passed as both the first and third argument. contentRef is
			// assigned before base.setup because the element property's Asset attribute names it
			// as its reference.
			contentRef = new Torlador.Assets.AssetReference(pack, name, pack);
			base.setup(name, isInteractive);
		}
		
		override protected void onInitialize() {
			base.onInitialize();
			if(_labelText != null){
				_labelText.textLocalizationEnabled = true;
			}
			if(_anim1 != null){
				_anim1.playDisplayState("idle", null, -1, 1f);
			}
		}
		
		public void setText(string text)
		{
			callWhenInitialized(new CallWhenInitializedDelegate(setTextInternal), text);
		}
		
		private void setTextInternal(params object[] args)
		{
			string text = (string)args[0];
		
			if (_labelText != null)
			{
				_labelText.text = text;
			}
			else
			{
				// Fallback for assets without a "labelText" child, which is marked optional.
				UnityTextView textObj = this.element.GetComponentInChildren<UnityTextView>();
				if (textObj != null)
					textObj.text = text;
			}
		}
		#endregion
	}
}
