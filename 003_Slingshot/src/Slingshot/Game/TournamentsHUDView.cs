/*
 * Root tournaments HUD view, which holds the min, max and More panes and switches between them.
 * Button events toggle the panes, and every switch to the min or max pane reports the max pane's
 * visibility with MAX_VIEW_SHOWN. Setting slotId fires REQUEST_TOURNAMENT_INFO_FOR_SLOT_ID at once
 * and starts the ticking timer; Update advances that timer every frame, and its callback fires the
 * same request, so the mediator keeps refreshing. setupTimer has to run before slotId is set, or
 * the periodic refresh never starts.
 */
using System.Collections.Generic;
using UnityEngine;
using Slingshot.Display;
using Slingshot.Core;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace Slingshot.Game
{
    public class TournamentsHUDView : MediatedUIView
    {
        private const int BACK_BUTTON_COUNTER_LIMIT = 10;
        /// <summary>
        /// Dispatched by the mediator once its listeners and the timer are in place.
        /// </summary>
        public Signal tournamentHUDViewInit = new Signal();

        public TournamentsHUDView() { }

        [Asset(library = "tournamentsHud", name = "tournaments_HUD", pack = "tournamentsHud")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        [Asset(parent = "element", name = "Min_HUD")]
        public TournamentsMinHUDView minView { get; set; }

        [Asset(parent = "element", name = "Max_HUD")]
        public TournamentsMaxHUDView maxView { get; set; }

        [Asset(parent = "element", name = "More")]
        public TournamentsMoreHUDView moreView { get; set; }

        private string _slotId;
        private TickingTimer _tickingTimer;
        private bool _isBackButtonDisabled;

        public override void setup(string name = null, bool isInteractive = false)
        {
            // The view always gets this fixed name, whatever arguments are passed.
            base.setup("tournamentsHUD");
        }
        
        public void setupTimer(uint minimumAutoRefreshTime)
        {
            if (_tickingTimer == null)
            {
                // The period is given in seconds and converted to milliseconds (30 becomes 30000).
                // Only the first call creates the timer.
                _tickingTimer = new TickingTimer(minimumAutoRefreshTime * 1000);
                _tickingTimer.timerCallback = requestSlotTournamentInfo;
            }
        }
        
        protected override void onInitialize()
        {
            base.onInitialize();
            
            // Of the three panes, only the max pane starts out visible.
            this.minView.hide();
            this.moreView.hide();
            
            this.addListener(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_CLICK, 	 onToggleEvent);
            this.addListener(TournamentsHUDViewEventTypes.BUTTON_TOGGLE_MORE_CLICK,  onToggleMoreEvent);
            
            // The intro states are registered here so that showMoreView can play them.
            moreView.winner1.element.setUpDisplayState("intro");
            moreView.winner2.element.setUpDisplayState("intro");
            moreView.winner3.element.setUpDisplayState("intro");
        }
        
        private void onToggleEvent(IEvent evt)
        {
            var data = evt.data as Dictionary<string, object>;
            // The source pane's name comes from the event data; missing data or a missing key
            // gives null, which matches neither pane, so nothing changes.
            string src = data != null && data.ContainsKey("name") ? data["name"] as string : null;
            
            if (src == minView.name)
            {
                showMaxView();
            }
            else if (src == maxView.name)
            {
                showMinView();
            }
        }
        
        private void onToggleMoreEvent(IEvent evt)
        {
            var data = evt.data as Dictionary<string, object>;
            string src = data != null && data.ContainsKey("name") ? data["name"] as string : null;
            
            // Only an event from the max pane opens More; any other source closes it.
            showMoreView(src == maxView.name);
        }

        public void showMoreView(bool show)
        {
            if (show)
            {
                // MORE_VIEW_SHOWN carries the slot id. The max pane's buttons are hidden while
                // More is open and shown again when it closes.
                Dictionary<string,object> data = new Dictionary<string, object>();
                data.Add("slotId", slotId);
                moreView.triggerEvent(TournamentsHUDViewEventTypes.MORE_VIEW_SHOWN, data);

                maxView.btnMin.hide();
                maxView.btnMore.hide();
                
                moreView.enabled = true;
                moreView.show();

                moreView.winner1.element.playDisplayState("intro");
                moreView.winner2.element.playDisplayState("intro");
                moreView.winner3.element.playDisplayState("intro");
            }
            else
            {
                moreView.enabled = false;
                moreView.hide();
                
                maxView.btnMin.show();
                maxView.btnMore.show();
            }
        }
        
        public void showMinView()
        {
            maxView.enabled = false;
            maxView.hide();
            
            minView.show();
            minView.setEnabled = true;
            minView.btnMax.show();

            Dictionary<string,object> data = new Dictionary<string, object>();
            // Reports the max pane's visibility, which is false right after the hide above.
            data.Add("maxViewShown", maxView.element.visible);
            triggerEvent(TournamentsHUDViewEventTypes.MAX_VIEW_SHOWN, data);
        }
        
        public void showMaxView()
        {
            minView.setEnabled = false;
            minView.hide();
            
            maxView.show();
            maxView.enabled 	 = true;
            maxView.btnMin.show();
            
            // The More button stays hidden once the tournament has ended.
            if (maxView.hasTournamentEnded())
            {
                maxView.btnMore.hide();
            }
            else
            {
                maxView.btnMore.show();
            }

            Dictionary<string,object> data = new Dictionary<string, object>();
            data.Add("maxViewShown", maxView.element.visible);
            triggerEvent(TournamentsHUDViewEventTypes.MAX_VIEW_SHOWN,  data);
        }
        
        public string slotId { get { return _slotId; } 
            set 
            { 
                _slotId = value;
                
                // Every set fires a request, even when the value is the same; the timer starts
                // only if setupTimer already created it.
                requestSlotTournamentInfo();
                
                if (_tickingTimer != null)
                {
                    _tickingTimer.start();
                }
            } 
        }
        
        private void requestSlotTournamentInfo()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("slotId", _slotId);
            
            triggerEvent(TournamentsHUDViewEventTypes.REQUEST_TOURNAMENT_INFO_FOR_SLOT_ID, data);
        }
        
        public override void Update()
        {
            if (_tickingTimer != null)
            {
                // The timer is advanced each frame, so it only runs while this view gets Update
                // calls.
                _tickingTimer.onTick();
            }
        }
        
        public bool IsBackButtonDisabled
        {
            get {
                return _isBackButtonDisabled;
            }
        }
        
        public override void Dispose(bool calledFromOnDestroy = false)
        {
            base.Dispose(calledFromOnDestroy);
        }
    }
}
