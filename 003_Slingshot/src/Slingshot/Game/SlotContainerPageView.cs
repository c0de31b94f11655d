using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Slingshot.Assets;
using Slingshot.Display;
using strange.extensions.signal.impl;
using Torlador.Assets;

namespace Slingshot.Game
{
    /// <summary>
    /// Slot Container Page View. This is a layout entry on the SlotContainerView's _pageContainer ScrollableUIListView
    /// Contains up to 8 SlotIconView's
    /// </summary>
    public class SlotContainerPageView : UILayoutEntry
    {
        [Inject]
        public CascadeConfigModel cascadeConfig { get; set; }

        [Inject]
        public PlayerStatsModel _playerStatsModel { get; set; }

        [Asset(reference = "assetReference")]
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

        [Asset(parent = "element", name = "icon1")]
        public AnchorView slotIcon1;

        [Asset(parent = "element", name = "icon2")]
        public AnchorView slotIcon2;

        [Asset(parent = "element", name = "icon3")]
        public AnchorView slotIcon3;

        [Asset(parent = "element", name = "icon4")]
        public AnchorView slotIcon4;

        [Asset(parent = "element", name = "icon5")]
        public AnchorView slotIcon5;

        [Asset(parent = "element", name = "icon6")]
        public AnchorView slotIcon6;

        [Asset(parent = "element", name = "icon7", optional = "true")]
        public AnchorView slotIcon7;

        [Asset(parent = "element", name = "icon8", optional = "true")]
        public AnchorView slotIcon8;

        public IAssetReference assetReference;
        public Signal<bool> pageLoaded = new Signal<bool>();
        private bool _deferIconLoad = false;
        private string _id = "SlotContainerPage_-1";
        private int _pageId = -1;
        private int _numAddedIcons = 0;
        private int _numCreatedIcons = 0;
        private bool _isClickable = true;
        private List<AnchorView> _iconViews = new List<AnchorView>();
        private bool _containsDefaultIcon = false;

        #region public

        public int pageId { get { return _pageId; } }

        /// <summary>
        /// Initializes the page
        /// </summary>
        /// <param name="id">name of the element</param>
        /// <param name="pageId">page number</param>
        /// <param name="deferIconLoad">will defer loading of the slot icons, caller is responsible for calling createSlotsIcons</param>
        public void init(string id, int pageId, Action<bool> onPageLoaded, bool deferIconLoad = true)
        {
            _id = id;
            _pageId = pageId;
            _deferIconLoad = deferIconLoad;
            pageLoaded.AddOnce(onPageLoaded);


            float screenRatio = DisplayGlobalContext.screenAspectRatio;
            // This uses the same 1.34 limit as SlotContainerView.MAX_ASPECT_RATIO_FOR_SIX_SLOTS,
            // so the layout matches SLOTSPERPAGE.
            if (screenRatio <= 1.34f )
            {
                assetReference = new AssetReference("lobby_V2", "_MovieClips_icon_holder", "lobby_V2");
            }
            else
            {
                assetReference = new AssetReference("lobby_V2", "_MovieClips_icon_holderWide", "lobby_V2");
            }

            setup(id, false);
            callWhenInitialized(onSlotContainerReady);
        }

        #endregion public

        #region init

        protected override void onInitialize()
        {
            base.onInitialize();

            // manually add mask since image doesn't exist at runtime. This acts as the icon's mouse event catcher, and needs to be transparent
            Image image = element.addComponent<Image>();
            image.color = new Color(0f, 0f, 0f, 0.0f);

            _iconViews.Add(slotIcon1);
            _iconViews.Add(slotIcon2);
            _iconViews.Add(slotIcon3);
            _iconViews.Add(slotIcon4);
            _iconViews.Add(slotIcon5);
            _iconViews.Add(slotIcon6);
            // Icons 7 and 8 exist only in the wide layout, so _iconViews holds 6 or 8 anchors.
            if (slotIcon7 != null) {_iconViews.Add(slotIcon7);}
            if (slotIcon8 != null) {_iconViews.Add(slotIcon8);}
        }

        /// <summary>
        /// This callback gets called when the scaleable container has properly scaled the views for the current screen.
        /// SlotIconViews will be instantiated at this point.
        /// </summary>
        private void onSlotContainerReady(params object[] args)
        {
            if (!_deferIconLoad)
            {
                createSlotIcons();
            }
            else
            {
                // A deferred page reports loaded straight away, with no icons. true marks it as
                // deferred.
                pageLoaded.Dispatch(true);
            }
        }
        #endregion init

        #region private SlotIcon Creation

        /// <summary>
        /// instantiate and setup slot icons from config
        /// </summary>
        public void createSlotIcons()
        {
            if (_pageId != -1)
            {
                // get the starting and ending indexes for the icons based on page #
                int startingIndex = _pageId * SlotContainerView.SLOTSPERPAGE;
                // On the last page, this counts the remaining slots plus one "coming soon" icon.
                // Example: 14 slots at 6 per page makes page 2 start at 12, giving 2+1=3 icons.
                _numAddedIcons = (startingIndex + SlotContainerView.SLOTSPERPAGE) <= cascadeConfig.slotsConfig.Count ? SlotContainerView.SLOTSPERPAGE : (cascadeConfig.slotsConfig.Count - startingIndex) + 1;

                // create icons for each slot and add it to mylist
                for (int i = startingIndex; i < startingIndex + _numAddedIcons; i++)
                {
                    AnchorView anchor = _iconViews[i - startingIndex];

                    // Only the first position past the real slots gets the "coming soon" icon. Any
                    // later positions get their anchors hidden.
                    if (i >= cascadeConfig.slotsConfig.Count)
                    {
                        
                        if(!_containsDefaultIcon)
                        {
                            // create a slot icon view
                            SlotIconView slotIconView = DisplayElementUtils.createView<SlotIconView>( "CommingSoon" );
                            slotIconView.init( "CommingSoon" );
                            slotIconView.callWhenInitialized( onIconCreated, slotIconView, anchor );
                            // initialize and set the page
                            slotIconView.page = _pageId;
                            slotIconView.setClickable( false );
                            _containsDefaultIcon = true;
                        }
                        else
                        {
                            anchor.element.visible = false;
                        }
                    }
                    else
                    {
                      string slotKey  = cascadeConfig.slotsConfig[ i ].id;

                        // create a slot icon view
                      SlotIconView slotIconView = DisplayElementUtils.createView<SlotIconView>( slotKey );
                        slotIconView.init( slotKey );
                        slotIconView.callWhenInitialized( onIconCreated, slotIconView, anchor );
                        // initialize and set the page
                        slotIconView.page = _pageId;
                        slotIconView.setClickable( true );
                    }

                }
            }
        }

        /// <summary>
        /// Callback for instantiating the SlotIconViews
        /// </summary>
        /// <param name="args">Anchor that will be the parent of the SlotIconView</param>
        private void onIconCreated(object[] args)
        {
            SlotIconView  slotIconView = args[0] as SlotIconView;
            AnchorView    parentAnchor = args[1] as AnchorView;
            
            if (slotIconView != null)
            {
                parentAnchor.setView( slotIconView );
            }
            
            _numCreatedIcons++;

            // pageLoaded fires once the created count equals _numAddedIcons. Hidden anchors create
            // no view, so they are not counted toward that total.
            if (_numCreatedIcons == _numAddedIcons)
            {
                // this page is now loaded
                pageLoaded.Dispatch(false);
            }
        }
        #endregion private SlotIcon Creation

        public void setClickable( bool isClickable )
        {
            _isClickable = isClickable;

            // set clickable for all currently loaded icons
            for (int i = 0; i < _iconViews.Count; i++)
            {
                SlotIconView  slotIconView = _iconViews[i].anchoredView as SlotIconView;
                if (slotIconView != null)
                {
                    slotIconView.setClickable( isClickable );
                }
            }
        }

        public SlotIconView getMaxUnlockedSlotIconViewFromPage(string unlockedSlotId)
        {
            SlotIconView  slotIconView = null;
            // The scan goes from the last icon backwards. If no match is found, the result is
            // null.
            int i = _iconViews.Count - 1;

            for (; i >= 0; i--)
            {
                slotIconView = _iconViews[i].anchoredView as SlotIconView;
                if (slotIconView != null)
                {
                    if (!slotIconView.state.getState( "SlotState_isLocked" ) && slotIconView.SlotId.Equals(unlockedSlotId))
                    {
                        break;
                    }
                }
            }
            return i >= 0 ? slotIconView : null;
        }
    }
}
