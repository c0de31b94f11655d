/*
 * The pay table dialog. setupPayTableView creates the pays, special and paylines pages in that
 * order, runs its own dialog setup and then configures each page. Tab and close-button wiring is
 * deferred until the dialog is initialized. Tab buttons are found by name, "btnPage01",
 * "btnPage02" and so on, until a name is missing. Each tab dispatches TAB_SELECTED with its
 * zero-based index, and setPage shows the matching page. On close, the pages are disposed and the
 * list is emptied. ONCLOSED is then triggered, and only after that does the base close run.
 */
using System.Collections.Generic;
using Slingshot.Display;
using UnityEngine;
using Slingshot.Assets;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using Slingshot.Core;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using calvetra.cascade.proto;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.api;



namespace Slingshot.Game { 
	public class PayTableView : UIDialogView
	{
		
		public PayTableView() {}

		[Inject]
		public MainViewManager _mainViewManager { get; set; }

		[Asset(name="ScreenPaytable", library="payTable", pack="payTable")]
		public override DisplayElement element
		{
			get{ return _element;}
			set{_element = value;}
		}

		[Asset(name="btnClose", parent="element")]
		public UIButton btnClose {get;set;}

		[Asset(name="anchorPage", parent="element")]
		public AnchorView pagesAnchor {get;set;}

		private UIRadioGridManager _tabButtonsManager;
		private List<PayTablePageView> _pages;

		private MachineModeDescriptionModel _descriptionModel;
		private SlotConfig _config;
		private PayTableConfig _payTableConfig;
		

		public void setupPayTableView(SlotConfig config, PayTableConfig payTableConfig, MachineModeDescriptionModel descriptionModel, bool jackpotRunning) {
			_config 													= config;
			_payTableConfig 											= payTableConfig;
			_descriptionModel 											= descriptionModel;
			// The order of additions to _pages sets the tab indices: 0 is pays, 1 is special, 2 is
			// paylines.
			_pages														= new List<PayTablePageView>();

			PayTablePagePaysView 			payTablePagePaysView		= DisplayElementUtils.createView<PayTablePagePaysView>("empytyView", null, null, this);
			_pages.Add(payTablePagePaysView);

			PayTablePageSpecialView 		payTablePageSpecialView		= DisplayElementUtils.createView<PayTablePageSpecialView>("empytyView", null, null, this);
			_pages.Add(payTablePageSpecialView);

			PayTablePagePaylinesView 		payTablePagePaylinesView = DisplayElementUtils.createView<PayTablePagePaylinesView>("empytyView", null, null, this);
			_pages.Add(payTablePagePaylinesView);

			setup("PayTableView", true);

			payTablePagePaysView.setupPagePaysView(		_config, _payTableConfig.paysPage						, _descriptionModel , "PanelPaytablePagePays"		, "payTable");
			// The jackpot flag is passed only to the special page, which uses it to choose its
			// top-left view.
			payTablePageSpecialView.setupPageSpecialView(	_config, _payTableConfig.specialPage					, _descriptionModel , "PanelPaytablePageSpecial"	, jackpotRunning	, "payTable");
			payTablePagePaylinesView.setupPagePaylinesView(_config											, _descriptionModel , "PanelPaytablePagePaylines"	, "payTable");



			// The tab buttons and the close button are child elements, so wiring them waits for
			// initialization.
			callWhenInitialized(onPayTableInited);
		}
		private void onPayTableInited(params object[] args) {

			initTabs();
			btnClose.setClickEvent(PayTableViewEvents.CLOSE);

		}

		protected override void onClosed() {
			_descriptionModel = null;
			// Pages that are already disposed are skipped, so Dispose is not called a second time
			// on them.
			for (int i = 0; i < _pages.Count; i+=1)
			{
				if (!_pages[i].isDisposed) {
					_pages[i].Dispose();
				}
			}
			_pages.Clear();
			triggerEvent(PayTableViewEvents.ONCLOSED);
			base.onClosed();
		}

		//These functions set up the tab functionality
		private void initTabs()
		{
			
			_tabButtonsManager = new UIRadioGridManager();
			
			
			int index = 0;
			// The name is "btnPage0" plus index + 1. Index 0 gives "btnPage01" and index 8 gives
			// "btnPage09", while index 9 gives "btnPage010".
			UIButton tabButton = getChildViewByName("btnPage0" + (index+1), true) as UIButton;
			
			// The scan ends at the first missing name, so buttons after a gap in the numbering are
			// not wired.
			while(tabButton != null) {
				tabButton.SetAsTabButton();
				tabButton.setClickEvent(PayTableViewEvents.TAB_SELECTED, new Dictionary<string, object> {
					{"index",index}
				});
				_tabButtonsManager.addRadioButton(tabButton, index);

				index++;
				tabButton = getChildViewByName("btnPage0" + (index+1), true) as UIButton;
			}
			
			//Select the first in the set.
			_tabButtonsManager.selectedButton = 0;

			// Showing page 0 makes the visible page match the tab that was just selected.
			setPage(0);
		}

		public void setPage(int index)
		{
			// An index outside the range of _pages hides every page and leaves the anchor's
			// current view in place.
			for (int i = 0; i < _pages.Count; i+=1)
			{
				if (i == index) {
					_pages[i].show();
					pagesAnchor.setView(_pages[i], false);
				} else {
					_pages[i].hide();
				}
			}
		}
	}
}
