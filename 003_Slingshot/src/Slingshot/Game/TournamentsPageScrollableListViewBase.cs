/*
 * Base page wrapping a vertically scrolling UIListView of tournament entries. A caller sets the
 * expected total with setTotalTournamentsCount. addEntry adds each view to the list once that view
 * finishes initializing and fires AllEntriesAreLoaded when the running count equals the total.
 * setupTournamentList sizes the list to the swiper element.
 */
using Slingshot.Display;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class TournamentsPageScrollableListViewBase : TournamentsPageView
	{
		public IDisplayElement background;

		private int _totalTournamentsCount;
		private int _totalTournamentsItemCounter;

		[Asset(name = "layoutMenu", parent = "element")]
		public UIListView tournamentList { get; set; }

		[Asset(name = "panelBackerTop", parent = "element")]
		public IDisplayElement bannerTop { get; set; }

		[Asset(name = "SwiperTrnMenu", parent = "element")]
		public IDisplayElement swiperTrnMenu { get; set; }

		public void setTotalTournamentsCount(int tournamentsCount)
		{
			_totalTournamentsCount = tournamentsCount;
		}

		public void setupTournamentsScrollableListView(string assetName, string library = "tournaments")
		{
			tournamentList = new UIListView();

			setupTournamentsPageView(assetName, library);
		}

		protected virtual void AllEntriesAreLoaded()
		{
		}

		public void addEntry(UILayoutEntry entryView)
		{
			entryView.callWhenInitialized((args) =>
			{
				tournamentList.addEntry(entryView);
				// The counter spans all calls. With a total of 3, the hook runs on the third
				// initialized entry and not again unless the total is later set to the count
				// reached.
				_totalTournamentsItemCounter++;

				if (_totalTournamentsItemCounter == _totalTournamentsCount)
				{
					AllEntriesAreLoaded();
				}
			});
		}

		public void removeEntry(UILayoutEntry entryView)
		{
			tournamentList.removeEntry(entryView);
		}

		protected override void onInitialize()
		{
			// Content is the entries root and horizontal scrolling is off. Pivot (0.5, 1) anchors
			// the entries to the top centre.
			ScrollRect scrollRect = tournamentList.element.addComponent<ScrollRect>();
			scrollRect.content = tournamentList.entriesRoot.displayObject.GetComponent<UnityEngine.RectTransform>();
			scrollRect.horizontal = false;
			tournamentList.setEntriesPivot(new UnityEngine.Vector2(0.5f, 1));

			base.onInitialize();
		}

		public override void onAddedToView(View view)
		{
			base.onAddedToView(view);

			setInteractive(true);
		}

		public void setupTournamentList()
		{
			callWhenInitialized((args) =>
			{
				// Make sure the list view fits
				tournamentList.element.width = swiperTrnMenu.width;
				tournamentList.element.height = swiperTrnMenu.height;
			});
		}

	}
}
