/*
 * A paged horizontal list. Each frame, unless the user is dragging, it slides the content toward
 * the entry selected by showPage. When a drag ends, a short swipe snaps back, a medium one moves
 * one page in the drag direction, and a longer one picks the nearest entry. An optional repeating
 * timer steps pages back and forth. The CustomScrollRect is created lazily and set to clamp
 * without inertia. Its drag and lifecycle hooks call back into this view. A scroll rect enabled
 * value can be deferred until the slide stops. init must run before Update does anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Core;
using strange.extensions.pool.api;
using Slingshot.Game;

namespace Slingshot.Display
{
	public class ScrollableUIListView : UIListView
	{
		/// <summary>
		/// Holds an enabled value requested through setScrollRectStateAfterClamping until the
		/// snapping slide stops moving the content.
		/// </summary>
		private struct DeferScrollRectState
		{
			public bool enabled;
			public bool isScrollRectMoving;
			public bool shouldDeferState;
		}

		/// <summary>
		/// Swipe thresholds as fractions of the entry width, used by reAlignEntries.
		/// </summary>
		private const float MIN_SCROLL_FACTOR = 0.2f;
		private const float MAX_SCROLL_FACTOR = 0.5f;

		/// <summary>
		/// Seconds taken by one full slide to a page.
		/// </summary>
		private float _transitionTime = 0.25f;
		private CustomScrollRect _scrollRect;
		private bool _isPressed;
		private List<RectTransform> _entriesRectTransforms = new List<RectTransform>();
		/// <summary>
		/// Direction of auto-scroll, flipped at either end of the list.
		/// </summary>
		private bool forward = true;

		public System.Action<int> IndexIsChanged;
		public System.Action<int> PageChanged;
		/// <summary>
		/// False while a slide toward a newly chosen page is pending. moveToPage sets it true after
		/// firing PageChanged once.
		/// </summary>
		private bool _shouldInvokePageChangedCallback = false;
		private PageDotIndicatorView _pageIndicator;
		private TimerPlus _timer;
		private int _showPage;
		private bool _isInitialized;
		private Transform _entriesRootTransform;
		private RectTransform _entriesRectTransform;
		private bool _isAuto = false;
		private float _autoDelay;
		private float _lerpFactor;
		private Vector2 _startPosition;
		private Vector2 _dragStart;
		private Vector2 _dragEnd;

		/// <summary>
		/// Width of the last entry added, used as the measure for swipe thresholds.
		/// </summary>
		private float _entryWidth;

		private DeferScrollRectState _deferScrollRectState;

		public PageDotIndicatorView pageIndicator
		{
			set { _pageIndicator = value; }
		}

		public int showPage
		{
			get
			{
				return _showPage;
			}
			set
			{
				// Values outside the child range, or set before init, are ignored entirely.
				if (_entriesRootTransform != null && value >= 0 && value < _entriesRootTransform.childCount)
				{
					if (_pageIndicator != null)
					{
						_pageIndicator.changePage(_showPage, value);
					}
					// Only a real page change re-arms PageChanged. Setting the same value still
					// restarts the slide, which reAlignEntries relies on to snap back.
					if (_showPage != value)
					{
						_shouldInvokePageChangedCallback = false;
					}
					_showPage = value;

					// The slide restarts from where the content is now.
					_startPosition = _entriesRectTransform.anchoredPosition;
					_lerpFactor = 0f;

					if (IndexIsChanged != null)
					{
						IndexIsChanged(_showPage);
					}
				}
			}
		}

		protected override void addEntryToList(params object[] args)
		{
			if (isDisposed)
			{
				return;
			}

			base.addEntryToList(args);
			UILayoutEntry _currentView = (UILayoutEntry)args[0];
			RectTransform _currentRectTransform = _currentView.gameObject.GetComponent<RectTransform>();

			_entriesRectTransforms.Add(_currentRectTransform);
			_entryWidth = _currentRectTransform.sizeDelta.x;
		}

		public override void removeAllEntries()
		{
			base.removeAllEntries();
			_entryWidth = 0;
			if (_entriesRectTransforms != null)
			{
				_entriesRectTransforms.Clear();
			}
			_isPressed = false;
			if (_timer != null)
			{
				_timer.stop();
				_timer = null;
			}
			_lerpFactor = 0f;
			_dragStart = _dragEnd = Vector2.zero;
		}

		public override void Update()
		{
			if (!_isInitialized)
			{
				return;
			}

			// Content with zero velocity no longer counts as moving for the deferred enabled
			// state.
			if(scrollRect.velocity.magnitude == 0f && _deferScrollRectState.isScrollRectMoving)
			{
				_deferScrollRectState.isScrollRectMoving = false;
			}

			// While a drag is in progress the user controls the content. Otherwise it snaps every
			// frame.
			if (!_isPressed)
			{
				moveToPage(showPage);
			}
		}

		private void moveToPage(int pageId = 0)
		{
			if (_entriesRectTransforms.Count <= pageId)
			{
				return;
			}
			Vector2 itemPos = _entriesRectTransforms[pageId].anchoredPosition;
			Vector2 moveTo = Vector2.zero;
			if (scrollRect.horizontal)
			{
				// The content moves to the negative of the entry's position so that entry lands at
				// the origin. For example, an entry at x 800 puts the content at x -800.
				moveTo.x = -itemPos.x;
			}
			else
			{
				moveTo.y = -itemPos.y;
			}

			if (_lerpFactor < 1f)
			{
				if(_deferScrollRectState.shouldDeferState && !_deferScrollRectState.isScrollRectMoving)
				{
					_deferScrollRectState.isScrollRectMoving = true;
				}

				// With the default 0.25 s at 60 frames per second, each frame adds about 0.067, so
				// the slide takes about 15 frames. Vector2.Lerp clamps any overshoot past 1.
				_lerpFactor += Time.deltaTime * (1f / _transitionTime);
				_scrollRect.setContentPosition(Vector2.Lerp(_startPosition, moveTo, _lerpFactor));
			}
			else if (!_shouldInvokePageChangedCallback)
			{
				// Fires once per settled page change, on the first frame after the slide
				// completes.
				if (PageChanged != null)
				{
					PageChanged(showPage);
				}
				_shouldInvokePageChangedCallback = true;
			}

			// The deferred enabled value is applied once nothing marks the content as moving. If
			// the slide had already finished, it is applied in the same call.
			if(_deferScrollRectState.shouldDeferState && !_deferScrollRectState.isScrollRectMoving)
			{
				scrollRect.enabled = _deferScrollRectState.enabled;
				_deferScrollRectState.shouldDeferState = false;
			}
		}

		public void init(float transitionTime, bool autoScroll = false, float autoDelay = 0)
		{
			// Reading scrollRect below also creates the component, using the entries transform set
			// here as its content.
			_entriesRectTransform = _entriesRoot.GetComponent<RectTransform>();
			_entriesRootTransform = _entriesRectTransform.transform;
			scrollRect.vertical = false;

			_transitionTime = transitionTime;
			_isAuto = autoScroll;
			_autoDelay = autoDelay;

			_startPosition = _entriesRectTransform.anchoredPosition;

			_deferScrollRectState.enabled = true;
			_deferScrollRectState.shouldDeferState = false;
			_deferScrollRectState.isScrollRectMoving = false;

			// Auto-scroll starts here only if the entries root is active. Otherwise OnEnable
			// starts it later.
			if (_isAuto && _entriesRoot.isActiveAndEnabled)
			{
				startAutoScroll();
			}
			_isInitialized = true;
		}

		public void startAutoScroll()
		{
			if(_timer == null)
			{
				// Reuses an existing timer by resetting it to repeating, so only one timer drives
				// page changes.
				_timer = TimerPlus.startTimer(_autoDelay * 1000.0f, changePage);
			}
			else
			{
				_timer.setTimer(_autoDelay * 1000.0f, TimerType.REPEATING, changePage);
				_timer.start();
			}
		}

		public void stopAutoScroll()
		{
			if (_timer != null)
			{
				_timer.stop();
				_timer = null;
			}
		}

		protected void changePage()
		{
			if (_entriesRootTransform != null && _entriesRootTransform.childCount > 0)
			{
				// Reaching the first or last page flips the direction. A step that leaves the
				// range is ignored by the showPage setter, so the page stays the same for that
				// tick.
				if (showPage == 0 || showPage == _entriesRootTransform.childCount - 1)
				{
					forward = !forward;
				}

				if (forward)
				{
					showPage++;
				}
				else
				{
					showPage--;
				}

				_startPosition = _entriesRectTransform.anchoredPosition;
				_lerpFactor = 0f;
			}
		}

		private void reAlignEntries()
		{
			float minDistance = float.PositiveInfinity;
			int minDistantIdx = -1;
			float dragDistance = Vector2.Distance(_dragStart, _dragEnd);

			// With entries 400 wide, a drag of 80 or less snaps back to the current page. A drag
			// of 80 to 200 moves one page. A longer drag falls through to the nearest-entry
			// search.
			if(_entryWidth > 0 && dragDistance <= _entryWidth * MIN_SCROLL_FACTOR)
			{
				showPage = showPage;
				return;
			}

			if(_entryWidth > 0 && dragDistance <= _entryWidth * MAX_SCROLL_FACTOR)
			{
				// Content that moved right means the user pulled toward the previous page.
				if(_dragEnd.x > _dragStart.x)
				{
					if(showPage > 0)
					{
						showPage--;
						return;
					}
				}
				else if(_dragEnd.x < _dragStart.x)
				{
					if(showPage < _entriesRootTransform.childCount - 1)
					{
						showPage++;
						return;
					}
				}
			}

			//Jika bukan salah satu dari kondisi di atas, cari anchorPos terdekat
			foreach(RectTransform t in _entriesRectTransform)
			{
				// Compares each child entry with the negated content position, the same target
				// that moveToPage slides to.
				float closestDistance = Vector2.Distance(t.anchoredPosition, -_entriesRectTransform.anchoredPosition);
				if(closestDistance < minDistance)
				{
					minDistantIdx = t.GetSiblingIndex();
					minDistance = closestDistance;
				}
			}

			// Stays at -1 only when the content has no children, in which case the page is left
			// unchanged.
			if (minDistantIdx >= 0)
			{
				showPage = minDistantIdx;
			}
		}

		/// <summary>
		/// The enabled value is stored rather than applied, and moveToPage applies it once the
		/// slide stops.
		/// </summary>
		public void setScrollRectStateAfterClamping(bool enabled)
		{
			_deferScrollRectState.shouldDeferState = true;
			_deferScrollRectState.enabled = enabled;
		}

		public CustomScrollRect scrollRect
		{
			get
			{
				if (_scrollRect == null)
				{
					// Created on first access, clamped without inertia, with its drag and
					// lifecycle callbacks routed to the private handlers below.
					_scrollRect = element.addComponent<CustomScrollRect>();

					_scrollRect.content = _entriesRectTransform != null ? _entriesRectTransform : entriesRoot.GetComponent<RectTransform> ();

					_scrollRect.movementType = ScrollRect.MovementType.Clamped;
					_scrollRect.inertia = false;

					_scrollRect.onBeginDragAction = OnBeginDrag;
					_scrollRect.onEndDragAction = OnEndDrag;
					_scrollRect.onEnableAction = OnEnable;
					_scrollRect.onDisableAction = OnDisable;
					_scrollRect.onDestroyAction = onDestroy;
				}
				return _scrollRect;
			}
			set
			{
				_scrollRect = value;
			}
		}

		protected virtual float transitionTime
		{
			get { return _transitionTime; }
		}

		public bool isAuto
		{
			get
			{
				return _isAuto;
			}
			set
			{
				// Turning auto-scroll off stops the timer. Turning it on does not start one until
				// the next drag end or enable.
				if(_isAuto && !value)
				{
					stopAutoScroll();
				}
				_isAuto = value;
			}
		}

		protected virtual float autoDelay
		{
			get { return _autoDelay; }
		}

		private void OnBeginDrag()
		{
			// The drag is measured between content positions, not pointer positions.
			_dragStart = _entriesRectTransform.anchoredPosition;
			_isPressed = true;
			if(_isAuto)
			{
				stopAutoScroll();
			}
		}

		private void OnEndDrag()
		{
			_dragEnd = _entriesRectTransform.anchoredPosition;
			// Realignment picks the page before _isPressed clears, so the next Update slides to
			// the right page.
			reAlignEntries();
			_isPressed = false;
			// A zero delay leaves auto-scroll stopped after a drag.
			if (_isAuto && _autoDelay != 0)
			{
				startAutoScroll();
			}
		}

		private void OnEnable()
		{
			if (_isAuto && _autoDelay != 0)
			{
				startAutoScroll();
			}
		}

		private void OnDisable()
		{
			stopAutoScroll();
		}

		private void onDestroy()
		{
			// The entry list is dropped here, so addEntryToList and moveToPage must not run after
			// destroy.
			_isAuto = false;
			_entriesRectTransforms.Clear();
			_entriesRectTransforms = null;
		}
	}
}
