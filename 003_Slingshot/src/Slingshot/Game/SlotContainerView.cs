using System;
using Slingshot.Display;
using Slingshot.Assets;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Slingshot.Game
{
    /// <summary>
    /// Slot Container View. This holds the pages for all slot icons.
    /// </summary>
    public class SlotContainerView : MediatedUIView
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

        public Signal slotsLoaded = new Signal();
        public Signal allPagesLoaded = new Signal();
        public Signal resized = new Signal();
        public int _startingPage = -1;

        private const float SLOTPAGE_SROLL_SPEED = 0.25f;
        private bool manuallyEnabled =false;
        public const float MAX_ASPECT_RATIO_FOR_SIX_SLOTS = 1.34f; 

        [Asset(parent = "element", name = "button_r", optional = "true")]
        public UIButton _btnRight;

        [Asset(parent = "element", name = "button_l", optional = "true")]
        public UIButton _btnLeft;

        [Asset(parent = "element", name = "Slot_Display")]
        public View slotDisplay;

        [Asset(parent = "element", name = "List_GenericPageDots")]
        public PageDotIndicatorView _pageIndicator;

        [Asset(parent = "element", name = "_Bitmaps_Page_DotBG_02")]
        public DisplayElement _pageIndicatorContainer;

        public ScrollableUIListView _pageContainer;
        public const string SLOT_CONTAINER_BTN_LEFT_CLICK = "SlotContainerBtnLeftClick";
        public const string SLOT_CONTAINER_BTN_RIGHT_CLICK = "SlotContainerBtnRightClick";

        public static int SLOTSPERPAGE = 6;
        public bool areSlotsLoaded = false;
        public int _numPages;
        public int _numLoadedPages;

        private bool _isClickable = true;

    /// <summary>
    /// Sets up the slot container view to be displayed. Inits the scrollable list and generates the slot icon pages
    /// </summary>
    /// <param name="name">name of the container</param>
    /// <param name="isInteractive">whether the container is interactive</param>
    public override void setup(string name = null, bool isInteractive = false)
    {


            float screenRatio = DisplayGlobalContext.screenAspectRatio;
            // This is static, so the value is shared by every reader and is set again each time
            // setup runs. The page views and the mediator both rely on it.
            SlotContainerView.SLOTSPERPAGE = screenRatio <= MAX_ASPECT_RATIO_FOR_SIX_SLOTS ? 6 : 8;

            _pageContainer = DisplayElementUtils.createView<ScrollableUIListView>("pageContainer", null, null, this);
            _pageContainer.setupList( 0f, UIListView.Direction.Horizontal, "pageContainer" );

            base.setup(name, isInteractive);
            callWhenInitialized(onSlotContainerViewReady);
        }


        private void onSlotContainerViewReady(params object[] args)
        {
            _pageContainer.element.width = slotDisplay.element.width;
            _pageContainer.element.height = slotDisplay.element.height;

            _pageContainer.setEntriesPivot( new Vector2( 0f, 0.5f ) );
            _pageContainer.setForceExpandWidth( true );

            slotDisplay.addChildView(_pageContainer, -1, true);

            _pageContainer.scrollRect.vertical = false;
            _pageContainer.init(SLOTPAGE_SROLL_SPEED, false);

            _pageIndicator.container = _pageIndicatorContainer;

            if (_btnLeft != null)
            {
                _btnLeft.setClickEvent(SlotContainerView.SLOT_CONTAINER_BTN_LEFT_CLICK);
                // Moved to the end of the sibling list so the arrows draw above the page list
                // added before them.
                _btnLeft.element.gameObject.transform.SetAsLastSibling();
            }

            if (_btnRight != null)
            {
                _btnRight.setClickEvent(SlotContainerView.SLOT_CONTAINER_BTN_RIGHT_CLICK);
                _btnRight.element.gameObject.transform.SetAsLastSibling();
            }
        }

        #region public

        /// <summary>
        /// creates and instance of SlotContainerPageView and adds it to the _pageContainers view list
        /// </summary>
        /// <param name="pageId">Starting index for icons to create</param>
        public void addPage(int pageId, bool isStartingPage = false)
        {
            string id = "SlotContainerPage_" + Convert.ToString(pageId);
            SlotContainerPageView slotContainerPageView = DisplayElementUtils.createView<SlotContainerPageView>(id);

            // Only the starting page builds its icons now. The others wait for loadPages.
            slotContainerPageView.init(id, pageId, onPageLoaded, !isStartingPage);
            slotContainerPageView.callWhenInitialized(onSlotPageViewReady, slotContainerPageView, pageId);

            if (isStartingPage)
                _startingPage = pageId;

        }

        private void onSlotPageViewReady(params object[] args)
        {
            SlotContainerPageView view = args[0] as SlotContainerPageView;
            int pageId = (int)args[1];
            view.element.width = element.width;
            view.element.height = element.height;

            // check for completion here instead of waiting since this is the page that gets added to the container
            _pageContainer.addEntry(view, pageId, checkAndDispatchAllLoaded);
            // also check for completion here since this view might get added before the page
            _pageIndicator.addPage(checkAndDispatchAllLoaded);
            
            // set it's clickable based on current state (this ensures newly added pages are setup to match the rest of the containers state)
            view.setClickable(_isClickable);
        }

        private void checkAndDispatchAllLoaded()
        {
            // _numLooadedPage is changed after the containers getAllChildViews returns the pages for the first time. Which is too early to check if we're all loaded.
            // so additional checks are done to ensure that the view containers have all actually 
            if (_numLoadedPages == _numPages
                && _numLoadedPages == _pageContainer.entries.Count
                && _numLoadedPages == _pageIndicator.entries.Count)
            {
                allPagesLoaded.Dispatch();
            }
        }

        /// <summary>
        /// Callback for individual SlotContainerPageViews
        /// </summary>
        private void onPageLoaded(bool wasDeferred)
        {
            // Deferred and non-deferred pages both count, but only a non-deferred one marks slots
            // as loaded.
            _numLoadedPages++;

            if (!wasDeferred)
            {
                checkAndDispatchAllLoaded();
                // set the loaded page to visible
                areSlotsLoaded = true;
                slotsLoaded.Dispatch();
            }
        }

        /// <summary>
        /// Usefull for refreshing the page - so slots states can be recalculated
        /// </summary>
        public void emptySlotsContainer()
        {
            _pageContainer.removeAllEntries();
            _pageContainer.removeAllChildViews();
        }

        /// <summary>
        /// Sets all pages clickable state. For newly created pages, it will be set after they are created
        /// </summary>
        public void setClickable( bool isClickable )
        {
            _isClickable = isClickable;

            // set clickable for all currently loaded pages
            for (int i = 0; i < _pageContainer.numEntries; i++)
            {
                SlotContainerPageView  slotContainerPageView = _pageContainer.getEntryByIndex(i) as SlotContainerPageView;
                // Every loaded page receives the change.
                if(slotContainerPageView != null)
                {
                    slotContainerPageView.setClickable(isClickable);
                }
            }
        }

        public void setEnabled( bool enabled )
        {
            if(_pageContainer!=null)
                _pageContainer.scrollRect.enabled = enabled;

            if (_numLoadedPages == _numPages)
            {
                setClickable(enabled);
            }
            else
            {
                // The requested state is kept and applied when allPagesLoaded fires. Each call
                // adds one more AddOnce handler.
                manuallyEnabled = enabled;
                allPagesLoaded.AddOnce(setClickableOnPagesLoaded);
            }

            if(_btnLeft != null)
                _btnLeft.enabled = enabled;
            if(_btnRight != null)
                _btnRight.enabled = enabled;
        }

        private void setClickableOnPagesLoaded()
        {
            setClickable(manuallyEnabled);
        }

        /// <summary>
        /// MaxSlots in the machine determines how many pages will be created for the SlotContainerView.
        /// For layout purposes and smooth animating, all slotIcon views have to be loaded before SlotContainerView is added to the stage.
        /// Call this once all pages have been added
        /// </summary>
        public void loadPages()
        {
            if(_numLoadedPages == _numPages)
                createSlotIconsWhenAllPagesAreLoaded();
            else
                allPagesLoaded.AddListener(createSlotIconsWhenAllPagesAreLoaded);
        }

        private void createSlotIconsWhenAllPagesAreLoaded()
        {
            for(int i = 0; i < _pageContainer.numEntries; i++)
            {
                // The starting page already built its icons when it was created, so it is skipped
                // here.
                if (i != _startingPage)
                {
                  SlotContainerPageView  slotContainerPageView = _pageContainer.entries[i] as SlotContainerPageView;
                    if (slotContainerPageView != null)
                    {
                        slotContainerPageView.createSlotIcons();
                    }
                }
            }
            allPagesLoaded.RemoveListener(createSlotIconsWhenAllPagesAreLoaded);
        }

        public SlotContainerPageView getPageView(int index)
        {
            if (_pageContainer != null && _pageContainer.entries != null) {
                if (index >= 0 && index < _pageContainer.entries.Count)
                {
                    return _pageContainer.entries [index] as SlotContainerPageView;
                }
            }
            return null;
        }

        /// <summary>
        /// returns our starting page which is fully initialized with icons.
        /// </summary>
        public SlotContainerPageView getStartingPage()
        {
            return getPageView(_startingPage);
        }

        /// <summary>
        /// Forces the width of our slot container view. This will
        /// be recorded in the displayElement and thus layout positions will
        /// be affected.
        /// </summary>
        public void setWidth( float width )
        {
            element.width               = width;
            slotDisplay.element.width   = width;
            _pageContainer.element.width = width;

            // Dispatching resized is what lets the mediator build the slot pages the first time.
            resized.Dispatch();
        }

        #endregion public
    }
}
