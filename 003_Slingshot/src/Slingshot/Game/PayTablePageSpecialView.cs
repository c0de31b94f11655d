/*
 * The special page of the pay table, with six fixed item slots bound by name under the page
 * element. setupPageSpecialView stores the special-page config and the jackpot flag, then runs the
 * shared page setup. Storing them first means they are set by the time onInitialize reads them. On
 * initialization, each slot whose property is present in the config gets that item config. The
 * top-left config goes to the jackpot variant when a jackpot is running and to the plain top-left
 * view otherwise, so only one of the two is filled. Slots that get no config keep the hidden state
 * their item view sets on initialization.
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

namespace Slingshot.Game { 
	public class PayTablePageSpecialView : PayTablePageView
	{

		public PayTablePageSpecialView() {}

		/// <summary>
		/// Loaded through elementReference, which the base setup builds from the library and asset
		/// name.
		/// </summary>
		[Asset(reference="elementReference")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}
		
		[Asset(name="topLeft", parent="element")]
		public PayTableSpecialItemView topLeftView {get;set;}

		/// <summary>
		/// This alternative top-left slot is used only when jackpotRunning is true.
		/// </summary>
		[Asset(name="topLeft_PJ", parent="element")]
		public PayTableSpecialItemView topLeftJackpotView {get;set;}

		[Asset(name="topRight", parent="element")]
		public PayTableSpecialItemView topRightView {get;set;}

		[Asset(name="bottomLeft", parent="element")]
		public PayTableSpecialItemView bottomLeftView {get;set;}

		[Asset(name="bottomCenter", parent="element")]
		public PayTableSpecialItemView bottomCenterView {get;set;}

		[Asset(name="bottomRight", parent="element")]
		public PayTableSpecialItemView bottomRightView {get;set;}


		private PayTableSpecialPageConfig _specialPageConfig;
		private bool _jackpotRunning;


		public void setupPageSpecialView(SlotConfig config, 
			PayTableSpecialPageConfig specialPageConfig, 
			MachineModeDescriptionModel descriptionModel, 
			string assetName,
			bool jackpotRunning,
			string library = "payTable") {
			_specialPageConfig 			= specialPageConfig;
			_jackpotRunning 			= jackpotRunning;
			setupPayTablePageView(config, descriptionModel, assetName, library);
		}
		protected override void onInitialize() {
			base.onInitialize();
			// The jackpot choice is fixed when setupPageSpecialView is called; it is not checked
			// again later.
			if (_jackpotRunning) {
				initItemView(topLeftJackpotView, _specialPageConfig.HasProperty("topLeft"), _specialPageConfig.topLeft);
			} else {
				initItemView(topLeftView, _specialPageConfig.HasProperty("topLeft"), _specialPageConfig.topLeft);
			}
			initItemView(topRightView, _specialPageConfig.HasProperty("topRight"), _specialPageConfig.topRight);
			initItemView(bottomLeftView, _specialPageConfig.HasProperty("bottomLeft"), _specialPageConfig.bottomLeft);
			initItemView(bottomCenterView, _specialPageConfig.HasProperty("bottomCenter"), _specialPageConfig.bottomCenter);
			initItemView(bottomRightView, _specialPageConfig.HasProperty("bottomRight"), _specialPageConfig.bottomRight);
		}
		/// <summary>
		/// When enabled is false, the item view is not touched and stays hidden.
		/// </summary>
		private void initItemView(PayTableSpecialItemView itemView, bool enabled, PayTableSpecialItemConfig itemConfig) {
			if (enabled) {
				itemView.setConfig(itemConfig, _slotConfig);
			}
		}
	}
}
