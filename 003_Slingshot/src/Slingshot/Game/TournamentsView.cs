/*
 * Tournaments dialog with list, history and about pages, chosen by radio tab buttons. onInitialize
 * wires the close button and each numbered tab button to TAB_SELECTED with its zero-based index,
 * and creates all three pages hidden. generalLaunchInit points an already built dialog at a slot,
 * tab and tournament. It reinitialises the list and history pages and shows the chosen tab.
 * Closing hides the dialog, then re-enables touch on a machine screen or the global HUD elsewhere.
 */
using System.Collections.Generic;
using Slingshot.Display;

namespace Slingshot.Game
{
	public class TournamentsView : UIDialogView
	{
		/// <summary>
		/// Indexes into _pages and into the tab button order; initTabs inserts the pages in this
		/// order.
		/// </summary>
		public static int TAB_TOURNAMENTS = 0;
		public static int TAB_HISTORY = 1;
		public static int TAB_ABOUT = 2;

		private UIRadioGridManager _tabButtonsManager;
		private List<TournamentsPageView> _pages;

		private string _slotId;
		private string _tournamentId;
		private int _initialTab;

		[Asset(name = "ScreenTournament", library = "tournaments", pack = "tournaments")]
		public override DisplayElement element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}

		[Asset(name = "btnClose", parent = "element")]
		public UIButton btnClose { get; set; }

		[Asset(name = "anchorPage", parent = "element")]
		public AnchorView pagesAnchor { get; set; }

		[Inject]
		public MainViewManager mainViewManager { get; set; }

		public void setupTournamentsView(string slotId, int tab, string tournamentId)
		{
			_slotId = slotId;
			_initialTab = tab;
			_tournamentId = tournamentId;

			setup("TournamentsView", false);
		}

		public void generalLaunchInit(string slotId, int tab, string tournamentId)
		{
			_slotId = slotId;
			_initialTab = tab;
			_tournamentId = tournamentId;

			triggerEvent(TournamentsViewEvents.GENERAL_INIT);

			// Needs initTabs to have run first. Indexes 0 and 1 are the list and history pages.
			TournamentsPageListView tournamentsListPage = _pages[0] as TournamentsPageListView;
			tournamentsListPage.generalLaunchInit(_slotId, _tournamentId);
			TournamentsPageHistoryView historyPage = _pages[1] as TournamentsPageHistoryView;
			historyPage.generalLaunchInit();

			_tabButtonsManager.selectedButton = _initialTab;
			setPage(_initialTab);
		}

		protected override void onInitialize()
		{
			element.isElementDisposable = false;

			base.onInitialize();

			initTabs();

			btnClose.setClickEvent(TournamentsViewEvents.CLOSE);
		}

		private void initTabs()
		{
			_tabButtonsManager = new UIRadioGridManager();

			int i = 0;
			// The search stops at the first missing name, so buttons must be numbered without
			// gaps. A tenth button would be looked up as btnPage010.
			UIButton childButton = getChildViewByName("btnPage0" + (i + 1), true) as UIButton;
			while (childButton != null)
			{
				childButton.SetAsTabButton();
				// The dictionary stores i's current value, so each button sends its own index.
				childButton.setClickEvent(TournamentsViewEvents.TAB_SELECTED, new Dictionary<string, object>() { { "index", i } });
				_tabButtonsManager.addRadioButton(childButton);

				++i;
				childButton = getChildViewByName("btnPage0" + (i + 1), true) as UIButton;
			}
			
			// Inserting at the TAB_ indexes works only because pages are inserted in 0, 1, 2
			// order.
			_pages = new List<TournamentsPageView>(3);

			var page1 = DisplayElementUtils.createView<TournamentsPageListView>() as TournamentsPageListView;
			page1.setupTournamentsPageListView(_slotId, _tournamentId);
			_pages.Insert(TAB_TOURNAMENTS, page1);

			var page2 = DisplayElementUtils.createView<TournamentsPageHistoryView>() as TournamentsPageHistoryView;
			page2.setupTournamentsPageHistoryView();
			_pages.Insert(TAB_HISTORY, page2);

			var page3 = DisplayElementUtils.createView<TournamentsPageAboutView>() as TournamentsPageAboutView;
			page3.setupTournamentsPageAboutView();
			_pages.Insert(TAB_ABOUT, page3);

			for (int j = 0; j < _pages.Count; j++)
			{
				_pages[j].hide();
			}
		}

		/// <summary>
		/// Shows the page at index and hides the others. An out-of-range index hides every page.
		/// </summary>
		public void setPage(int index)
		{
			for (int i = 0; i < _pages.Count; i++)
			{
				if (i == index)
				{
					_tabButtonsManager.selectedButton = index;
					_pages[i].show();
					pagesAnchor.setView(_pages[i], false);
				}
				else
				{
					_pages[i].hide();
				}
			}
		}

		protected override void onClosed()
		{
			hide();

			if (mainViewManager.currentScreenView.contentLayerElement != null)
			{
				// A MachineModeView content view gets tournament popup touch re-enabled; any other
				// view gets the global HUD re-enabled. With no content layer, neither event fires.
				var machineview = mainViewManager.currentScreenView.contentLayerElement.view as MachineModeView;
				if (machineview != null)
				{
					mainViewManager.screenRootEventHandler.triggerEvent(TournamentsContextEvent.TOURNAMENT_POPUP_TOUCH_ENABLE);
				}
				else
				{
					mainViewManager.screenRootEventHandler.triggerEvent("globalHudEnable");
				}
			}

			base.onClosed();
		}

		/// <summary>
		/// Does nothing, and base Dispose is not called.
		/// </summary>
		public override void Dispose(bool calledFromOnDestroy = false)
		{
		}
	}
}
