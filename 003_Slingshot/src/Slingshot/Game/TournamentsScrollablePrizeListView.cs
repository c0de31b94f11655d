/*
 * Vertically scrolling list of prize entries whose element is supplied manually. onInitialize
 * attaches a ScrollRect to the inner layoutMenu list and pins that list to the top of the element.
 * addEntry forwards straight to the list. The onScrolled signal has its listeners cleared on
 * dispose.
 */
using Slingshot.Display;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Slingshot.Game
{
	public class TournamentsScrollablePrizeListView : View
	{
		[Asset(manual = "true")]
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

		[Asset(name = "layoutMenu", parent = "element")]
		public UIListView _listView { get; set; }

		private IDisplayElement _swiperElement;
		private Signal<float, float> _onScrolled = new Signal<float, float>();

		public override void setup(string name = null, bool isInteractive = false)
		{
			// Both arguments are ignored: the view is always named swiper and is interactive.
			base.setup("swiper", true);
		}

		protected override void onInitialize()
		{
			ScrollRect scrollRect = _listView.element.addComponent<ScrollRect>();
			scrollRect.content = (_listView.entriesRoot.displayObject.GetComponent<UnityEngine.RectTransform>() as RectTransform);
			scrollRect.horizontal = false;
			scrollRect.velocity = new Vector2(0, -100000);
			// Pivot (0.5, 1) with y at 0 puts the list's top at the element's top. Matching
			// heights make the list fill the element.
			_listView.element.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
			_listView.setEntriesPivot(new Vector2(0.5f, 1));
			_listView.element.y = 0f;
			_listView.element.height = element.height;

			base.onInitialize();
		}

		public void addEntry(UILayoutEntry entryView)
		{
			_listView.addEntry(entryView);
		}

		public override void Dispose(bool calledFromOnDestroy = false)
		{
			_onScrolled.RemoveAllListeners();

			base.Dispose(calledFromOnDestroy);
		}

		public Signal<float, float> onScrolled
		{
			get
			{
				return _onScrolled;
			}
		}
	}
}
