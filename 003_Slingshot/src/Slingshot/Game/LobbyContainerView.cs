/*
 * Shows lobby banners as pages of a horizontal scrollable list with page dots, builds one content
 * view per config entry, and reports when all of them have finished initializing. updateContainer
 * resets counters, alarms and failed views, then populateContainer walks the config. Expired timed
 * entries are skipped, entries not yet started are scheduled by alarm, and a default entry is
 * shown when nothing else was added. Each added view is counted, and _contentLoadedSignal fires
 * once _allViewsAdded is set and every added view has initialized. A freeze flag on any entry
 * turns off scrolling and hides the page dots, and dismissed jackpot bonus banners play a particle
 * effect before the container is rebuilt without them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Slingshot.Core;
using Slingshot.Rest;
using strange.extensions.signal.impl;
using Slingshot.Display;
using calvetra.cascade.proto.lobbyv2;


namespace Slingshot.Game
{
	public class LobbyContainerView : MediatedUIView, INestedView
	{
		public LobbyLoadingView _loadingView;

		[Asset( parent = "element", name = "anchor_container" )]
		public AnchorView _anchorView;
		
		[Asset( parent = "element", name = "List_GenericPageDots" )]
		public PageDotIndicatorView _pageIndicator;

		[Asset( parent = "element", name = "hitArea" )]
		public AnimatedDisplayElement hitAreaForClickAnimation;

		[Asset( parent = "element", name = "Banner_Display" )]
		public View clipRectBacker;
        
		[Asset( parent = "element", name = "banner_pages" )]
		public DisplayElement _pageIndicatorContainer;

		[Asset( parent = "element", name = "vfx_2" )]
		public DisplayElement _particleContainer;

		public ScrollableUIListView contentsRoot
		{
			get {return _contentsRoot;}
		}
		
		/// <summary>
		/// The mediator listens to _contentRefreshSignal, which Reset dispatches.
		/// _contentLoadedSignal fires when a load completes, and the mediator also fires it for
		/// empty configs.
		/// </summary>
		public Signal<ContainerConfig> _contentRefreshSignal = new Signal<ContainerConfig>(); 
		public Signal _contentLoadedSignal = new Signal();

		private const string NAME = "_MovieClips_container_holder";
		private const string DEEPLINK_REWARD_PLAYER			= "reward-player";
		private const string DEEPLINK_JACKPOT_COMMUNITY		= "jackpotCommunityBonus";
		/// <summary>
		/// Passed to TimerPlus.startAlarm, which in this class is also given millisecond values
		/// computed from server time.
		/// </summary>
		private const float PARTICLE_EFFECTS_DURATION_IN_MS = 2000f;

		private ScrollableUIListView _contentsRoot;
		/// <summary>
		/// Stays "-1" until id is set; copied to every content view as containerId, which the
		/// content mediator reports in analytics.
		/// </summary>
		private string _id = "-1";

		private TimerPlus _activeAlarm;
		/// <summary>
		/// Stopped and cleared by both updateContainer and OnDestroy.
		/// </summary>
		private List<TimerPlus> _pendingAlarms = new List<TimerPlus>();
		private ContainerConfig _currentConfig;
		
		private List<LobbyContentView> _failedViews = new List<LobbyContentView>();
		
		private bool _defaultContentShowing = false;
		private ViewConfig _defaultView;
		private bool _isClickable = true;
		/// <summary>
		/// _numAddedViews rises when a content view is created and _numInitializedViews when its
		/// init callback runs; isContainerLoaded compares them.
		/// </summary>
		private int _numInitializedViews;
		private int _numAddedViews;
		private int _numFailedViews;
		private bool _allViewsAdded;
		private bool _isScrollable = true;
		/// <summary>
		/// Lets the first updateContainer skip turning on the spinner.
		/// </summary>
		private bool _firstLoad = true;

		[Asset(manual = "true")]
		public override DisplayElement element 
		{
			get{ return _element; }
			set{ _element = value; }
		}
		
		public override void setup(string name = null, bool isInteractive = false)
		{
			_loadingView = DisplayElementUtils.createView<LobbyLoadingView>("spinner", null, null, this);
			_contentsRoot = DisplayElementUtils.createView<ScrollableUIListView>("pageContainer", null, null, this);
			
			_loadingView.setup("spinner");
			_loadingView.callWhenInitialized(initLoadingView);
			addChildView(_loadingView);
			
			_contentsRoot.setupList(0.0f, UIListView.Direction.Horizontal, "pageContainer", false);
			
			base.setup(NAME, true);
		}

		private void initLoadingView(object[] args)
		{
			_loadingView.toggle(false);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();

			_contentsRoot.setEntriesPivot(new Vector2(0f,0.5f));
			// The list takes the backer's size so each page fills the banner area.
			_contentsRoot.element.width = clipRectBacker.element.width;
			_contentsRoot.element.height = clipRectBacker.element.height;
			_anchorView.addChildView(_contentsRoot);
			
			_pageIndicator.setEntriesPivot (new Vector2(0.5f, 0.5f));
			_pageIndicator.container = _pageIndicatorContainer;

			hitAreaForClickAnimation.startAnimation("up");
			// The hit area only plays the press animation; it neither takes input nor blocks
			// raycasts, so touches reach the content beneath.
			hitAreaForClickAnimation.SetInteractability(false);
			hitAreaForClickAnimation.SetBlocksRaycast(false);
		}
		
		public void setupScrolling(float containerSpeed, float containerDelay)
		{
			_contentsRoot.scrollRect.vertical = false;
			
			bool shouldLoop = false;
		
			// A positive delay turns looping on, so a delay of 5 loops and a delay of 0 does not.
			// populateContainer passes 0 when scrolling is frozen.
			if( containerDelay > 0 )
				shouldLoop = true;
		
			_contentsRoot.init(containerSpeed, shouldLoop, containerDelay);
			_contentsRoot.setScrollRectStateAfterClamping(_isScrollable);
			_contentsRoot.pageIndicator = this._pageIndicator;
		}
		
		public void addElementsFromConfig(ViewConfig viewConfig)
		{
			string startTimeStr = null;
			string endTimeStr = null;
			
			// For each key the last matching entry wins, and an entry with no values yields null.
			foreach (KeyValues prop in viewConfig.properties) 
			{
				if (prop.key == "starttime")
				{
					startTimeStr = prop.values.Count > 0 ? prop.values[0] : null;
				}
				if (prop.key == "endtime")
				{
					endTimeStr = prop.values.Count > 0 ? prop.values[0] : null;
				}
			}
			
			// Timing applies only when both bounds are present; otherwise the view is added at
			// once. The timestamps are Unix times converted by ServerTime and measured against
			// server now.
			if(startTimeStr != null && endTimeStr != null)
			{
				DateTime startTime = ServerTime.Instance.UnixTimeStampToDateTime(System.Convert.ToInt64(startTimeStr));
				DateTime endTime = ServerTime.Instance.UnixTimeStampToDateTime(System.Convert.ToInt64(endTimeStr));
				
				double msToStartTime = (startTime - ServerTime.Instance.getDateTime()).TotalMilliseconds;
				double msToEndTime = (endTime - ServerTime.Instance.getDateTime()).TotalMilliseconds;
				
				// An entry whose end has passed is not shown in this pass. One starting 90 seconds
				// from now gets an alarm of 90000 ms and is not counted as added.
				if(msToEndTime <= 0.0f)
				{
					return;
				}
				else if(msToStartTime > 0 )
				{
					// A second timed banner in the same pass replaces the reference; the earlier
					// alarm is kept in _pendingAlarms so updateContainer stops every one.
					if( _activeAlarm != null )
					{
						_pendingAlarms.Add(_activeAlarm);
					}
					_activeAlarm = TimerPlus.startAlarm((float)msToStartTime, 
					                                    delegate(object arg)
					                                    {
						                                    // When the alarm fires, a showing default view
						                                    // causes a full rebuild from the stored config so
						                                    // the default can give way. Otherwise the entry
						                                    // comes back through this method, which checks its
						                                    // times again.
						                                    if(!_defaultContentShowing)
						                                    {
							                                    addElementsFromConfig(arg as ViewConfig);
						                                    }
						                                    else
						                                    {
							                                    updateContainer(_currentConfig);
						                                    }
					                                    }
					, viewConfig);

					return;
				}
			}
			
			addContentView(viewConfig);
		}
		
		private void addContentView(ViewConfig viewConfig)
		{
			// Counted before creation so isContainerLoaded stays false until this view's callback
			// has run.
			_numAddedViews++;
			
			LobbyContentView view = DisplayElementUtils.createView<LobbyContentView>("emptyView");
			view.init (viewConfig, this);

			view.callWhenInitialized(onContentInitialized, view);
		}
		
		private void onContentInitialized(object[] args)
		{
			// args[0] is the view passed to callWhenInitialized in addContentView.
			LobbyContentView view = (LobbyContentView)args[0];

			_numInitializedViews++;
			// A failed view stays off the list and the page dots but still counts as initialized,
			// so loading can still complete. It is disposed on the next updateContainer.
			if(!view.failed)
			{
				view.setContentClickable(_isClickable);
				view.containerId = _id;
				_contentsRoot.addEntry(view);
				if(_isScrollable)
				{
					_pageIndicator.addPage();
				}
			}
			else
			{
				_failedViews.Add(view);
			}

			// This catches views that finish after populateContainer has set _allViewsAdded; the
			// matching check in populateContainer catches views that finished earlier.
			if(isContainerLoaded())
			{
				_contentsRoot.showPage = 0;
				_contentLoadedSignal.Dispatch();
			}
		}
		
		public bool isContainerLoaded()
		{
			return _allViewsAdded && _numInitializedViews == _numAddedViews;
		}
		
		public string id
		{
			get{ return _id;}
			set{ _id = value;}
		}

		public void updateContainer(ContainerConfig config)
		{
			// Every counter and flag goes back to its start state before the old entries, alarms
			// and failed views are cleared.
			_numAddedViews = 0;
			_numInitializedViews = 0;
			_numFailedViews = 0;
			_allViewsAdded = false;
			_isScrollable = true;
			
			foreach(LobbyContentView failedView in _failedViews)
			{
				failedView.Dispose();
			}
			
			_failedViews.Clear();
			
			stopPendingAlarms();
			
			if( _activeAlarm != null )
			{
				_activeAlarm.stop();
				_activeAlarm = null;
			}
			
			_defaultContentShowing = false;
			_defaultView = null;
			
			_contentsRoot.removeAllEntries();
			_pageIndicator.removeAllEntries();
			
			_currentConfig = config;
			
			if(!_firstLoad)
			{
				_loadingView.toggle(true);
			}
			else
			{
				_firstLoad = false;
			}
			populateContainer(null);
		}
		
		public void populateContainer (IDisplayElement element)
		{
			_loadingView.toggle(false);
			
			// Must run before the loop, because onContentInitialized reads _isScrollable to decide
			// whether to add a page dot.
			_isScrollable = isViewAllowedToScroll();
			if (!_isScrollable)
			{
				_pageIndicatorContainer.visible = false;
			}

			for (int i = 0; i < _currentConfig.views.Count; i++)
			{        
				if (!_currentConfig.views[i].defaultView)
				{
					addElementsFromConfig(_currentConfig.views[i]);
				}
				else 
				{
					// With several default entries, only the last one is kept.
					_defaultView = _currentConfig.views[i];
				}
			}
			
			// Entries scheduled by alarm are not counted, so the default shows until one of those
			// alarms fires and triggers a rebuild.
			if (_numAddedViews == 0 && _defaultView != null) 
			{
				addContentView(_defaultView);
				_defaultContentShowing = true;
			}
			
			// Set only after the loop, so views that initialize during it cannot complete the load
			// early.
			_allViewsAdded = true;
			
			if(isContainerLoaded())
			{
				if (_contentsRoot != null)
				{
					_contentsRoot.showPage = 0;
				}
				_contentLoadedSignal.Dispatch();
			}
			
			// A frozen container gets delay 0 and speed 1, so it does not loop.
			float delay = _isScrollable? _currentConfig.delay : 0 ;
			float speed = _isScrollable? _currentConfig.speed : 1 ;
			
			setupScrolling(speed, delay);
		}
		
		public bool isParticleEffectRequired(ViewConfig view)
		{
			// All three conditions are required: the particle element exists and the deeplink
			// contains both the reward-player and jackpot community markers.
			return _particleContainer != null && view.deeplinkSpecified && view.deeplink.Contains(DEEPLINK_REWARD_PLAYER) && view.deeplink.Contains(DEEPLINK_JACKPOT_COMMUNITY) ;
		}

		public void playParticleEffectOnContainer(ViewConfig view)
		{
			_particleContainer.visible = false;
			_particleContainer.visible = true;
			playSFX ("4_hour_award_collect","view");

			// After 1000 ms the list is hidden. After 2000 ms the dismissed config is removed, the
			// list is shown again and the container is rebuilt.
			TimerPlus.startAlarm(PARTICLE_EFFECTS_DURATION_IN_MS, updateContainerPostDelay, view);

			TimerPlus.startAlarm(1000f,hideContainerPostDelay);
		}

		private void hideContainerPostDelay()
		{
			contentsRoot.element.visible = false;
		}

		private void updateContainerPostDelay(object obj)
		{
			ViewConfig dismissedView = obj as ViewConfig;
			// This is the same ContainerConfig object the mediator passed to updateContainer, so
			// the mediator's reference loses the entry too.
			_currentConfig.views.Remove(dismissedView);

			contentsRoot.element.visible = true;

			updateContainer(_currentConfig);
		}

		private bool isViewAllowedToScroll()
		{
			for(int i = 0; i < _currentConfig.views.Count; i++)
			{
				// A freeze value counts only when it is specified, and one frozen entry stops
				// scrolling for the whole container.
				if(_currentConfig.views[i].freezeSpecified && _currentConfig.views[i].freeze)
				{
					return false;
				}
			}

			return true;
		}

		public void Reset(ContainerConfig config)
		{
			// The call goes through the signal so that the mediator decides whether a rebuild is
			// needed.
			_contentRefreshSignal.Dispatch(config);
		}
		
		public void setContentsClickable(bool isClickable)
		{
			_isClickable = isClickable;
			for (int i = 0; i < _contentsRoot.numEntries; i++)
			{
				// Only LobbyContentView entries are added to this list, in onContentInitialized.
				LobbyContentView contView = _contentsRoot.getEntryByIndex(i) as LobbyContentView;
				contView.setContentClickable(isClickable);
			}
		}
		
		public void setEnabled(bool enabled)
		{			
			// The enabled flag is not used for scrolling; the current scrollability is just
			// applied again.
			toggleScrollRect();
			toggleClickability(enabled);
		}
		
		private void toggleScrollRect()
		{
			if(_contentsRoot != null)
			{
				_contentsRoot.setScrollRectStateAfterClamping(_isScrollable);
			}
		}
		
		private void toggleClickability(bool enabled)
		{
			hitAreaForClickAnimation.visible = enabled;
			setContentsClickable(enabled);
		}
		
		public void setContentFailed()
		{
			// Reset to zero in updateContainer, so hasFailedContent refers only to the current
			// load.
			_numFailedViews++;
		}
		
		public bool hasFailedContent()
		{
			return _numFailedViews > 0;
		}

		private void stopPendingAlarms()
		{
			foreach (TimerPlus alarm in _pendingAlarms)
			{
				alarm.stop();
			}
			_pendingAlarms.Clear();
		}

		/// <summary>
		/// Alarms are stopped so that their callbacks cannot rebuild a destroyed container. Failed
		/// views are not on the list, so they are disposed here.
		/// </summary>
		public override void OnDestroy(bool calledFromOnDestroy = false)
		{
			stopPendingAlarms();
			if( _activeAlarm != null )
			{
				_activeAlarm.stop();
				_activeAlarm = null;
			}
			foreach (LobbyContentView failedView in _failedViews)
			{
				failedView.Dispose(calledFromOnDestroy);
			}
			_failedViews.Clear();
		}
	}
}
