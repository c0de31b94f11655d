/*
 * Builds a horizontal list of tournament slot buttons that can collapse to show only the first
 * slot, plus a toggle button labelled with how many slots are hidden. Callers queue views with
 * addSlot, then call addSlotsToViewAndCallback, which adds them to the list and, once every view
 * reports it is initialized, runs the caller's callback and appends the toggle button as the last
 * entry. The expanded setter shows or hides entries, updates the label and the toggle's click
 * event, and then resizes the list through the overridden setDimensions, which sums the widths of
 * visible entries. _expansionSlots is shared by all of these steps and owned here, so Dispose
 * disposes each view in it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Slingshot.Display;
using Slingshot.Core;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
	public class TournamentsExpandableSlotSelector : UIListView
	{
		private const string BUTTON_EXPAND 	 = "TournamentsExpandableSlotSelector_Button_Expand";
		private const string BUTTON_COLLAPSE = "TournamentsExpandableSlotSelector_Button_Expand";

		/// <summary>
		/// Current expand state; it starts false and changes only through the expanded setter.
		/// </summary>
		private bool _expanded;
		/// <summary>
		/// Views created by addSlot, in the order they were added; index 0 is the slot that stays
		/// visible when the list is collapsed.
		/// </summary>
		private List<TournamentsSlotButtonEntryView> _expansionSlots = new List<TournamentsSlotButtonEntryView>();

		public TournamentsExpandableSlotSelector(){
		}

		[Asset(name = "_Buttons_Tween_SlotsIconExpand", library = "tournaments", pack = "tournaments", manualAddChild = "true")]
		public UIButton expandCollapseButton {get; set;}

		[Asset(name = "txtSlotsAmt", parent = "expandCollapseButton")]
		public TextView txtSlotsAmt {get; set;}
	
		public void setup(UIGridManager gridManager, Point gridAlignment = null, string name = null)
		{
			// The list is always horizontal, which matches setDimensions measuring width by
			// summing entry widths.
			setupList(0, Direction.Horizontal, name, true);
		}
		
		protected override void onInitialize()
		{
			base.onInitialize();

			addListener (BUTTON_EXPAND, 	onExpandCollapse);
			addListener (BUTTON_COLLAPSE,	onExpandCollapse);

			// All three display states are registered before any is played; the toggle starts in
			// "expand", matching _expanded being false.
			expandCollapseButton.element.setUpDisplayState("noexpand");
			expandCollapseButton.element.setUpDisplayState("collapse");
			expandCollapseButton.element.setUpDisplayState("expand");
			expandCollapseButton.element.playDisplayState("expand");
		
		}

		private void onExpandCollapse(IEvent e)
		{	
			// Toggling goes through the setter, so entry visibility, the label and the click event
			// stay in step with the flag.
			expanded = !_expanded;
			expandCollapseButton.element.playDisplayState(_expanded ? "collapse" : "expand");
		}
	
		public void generalLaunchInit(string currentSlotId, string currentTournamentId)
		{
			foreach (var entry in _expansionSlots) 
			{
				entry.generalLaunchInit(currentSlotId, currentTournamentId);			
			}
		}
	
		public void addSlot(SlotModel slot, string currentSlotId, string tournamentId, string currentTournamentId)
		{
			// The view is created here but only joins the layout in addSlotsToViewAndCallback.
			var slotButtonView = DisplayElementUtils.createView<TournamentsSlotButtonEntryView>("emptyView");
			slotButtonView.setupTournamentsSlotButtonEntryView("tournaments",
			                                                   slot,
			                                                   currentSlotId,
			                                                   tournamentId,
			                                                   currentTournamentId);

			_expansionSlots.Add(slotButtonView);
		}

		public void addSlotsToViewAndCallback(Action callback)
		{
			// Every delegate below shares this counter, so the callback fires when the last view
			// initializes, in any order; with 3 slots it fires on the third. With no slots the
			// loop never runs, so the callback is never called and the toggle is never added.
			int numViewsInitialzed = 0;
			int totalViews = _expansionSlots.Count;

			for (int i = 0; i < totalViews; ++i)
			{
				_expansionSlots[i].element.pivot = new Vector2(0, 0.5f);
				(_expansionSlots[i].element.getChildElementAt(0) as DisplayElement).pivot= new Vector2(0.5f, 1.0f);

				base.addEntry(_expansionSlots[i]);

				_expansionSlots[i].callWhenInitialized(delegate(object[] arg) 
				{
					if (++numViewsInitialzed == totalViews)
					{
						callback();

                        expandCollapseButton.element.scaleX = 1.0f;
                        expandCollapseButton.element.scaleY = 1.0f;

                        expandCollapseButton.element.pivot = new Vector2(0.0f, 0.5f);

                        // The toggle is added after all slots, which makes it the rightmost entry.
                        base.addEntry(expandCollapseButton);
					}
				});
			}
		}

		public bool expanded
		{
			set
			{
				bool willBeExpanding = value;

				int size = _expansionSlots.Count;

				// With no slots nothing changes, not even _expanded.
				if (size == 0)
				{
					return;
				}

				// Collapsing: the label shows the hidden count (4 slots gives "3"), all entries
				// are shown, and then indices 1 to size-1 are hidden. Slot 0 and the toggle, which
				// sits after the slots, stay visible.
				if (willBeExpanding == false)
				{
					txtSlotsAmt.text = "tournaments_expandNumSlots";
			        txtSlotsAmt.replaceTextParameters( TextView.buildParamsDictionary(new string[] {"expandNumSlots", (size - 1).ToString()}) );
					this.showAllEntries(true);

					for (int i = 1; i < size; ++i)
					{
						this.showEntryAtIndex(i, false);
					}
				}
				else if (willBeExpanding == true && _expanded == false && size > 1)
				{
					this.showAllEntries(true);
				}
				
				_expanded = willBeExpanding;
				
				// A single slot has nothing to expand, so its toggle shows "noexpand" and keeps
				// its current click event.
				if(_expansionSlots.Count == 1)
				{
					expandCollapseButton.element.playDisplayState("noexpand");
				}
				else
				{
					expandCollapseButton.setInteractive(true);
					expandCollapseButton.setClickEvent(_expanded ? BUTTON_EXPAND : BUTTON_COLLAPSE);
				}

				// Resizing runs last so that entries hidden above no longer count toward the
				// width.
				this.setDimensions();
			}
		}

		public override void Dispose(bool calledFromOnDestroy = false) //need to call dispose on all entries
		{
			if (_expansionSlots != null)
			{
				for (int i = 0; i < _expansionSlots.Count; ++i)
				{
					_expansionSlots[i].Dispose(calledFromOnDestroy);
				}
				// Setting the list to null makes a second Dispose skip the loop.
				_expansionSlots = null;
			}
			base.Dispose(calledFromOnDestroy);
		}

		public override void setDimensions()
		{
			float width = 0;
			float height = 0;
			float realEntryWidth = 0;

			//figure out how wide we need to be based on entries (assume horiztonal for now)
			foreach (UILayoutEntry entry in _entries)
			{
				// Only visible entries count, so a collapsed list shrinks to the width of slot 0
				// plus the toggle.
				if (entry.element.visible)
				{
					realEntryWidth += entry.element.width;
				}
			}


			if (_direction == Direction.Horizontal)
			{
				width = _layoutGroup.padding.left + _layoutGroup.padding.right;
				// Falls back to _maxEntryWidth when no visible entry has width. Example: padding
				// 10+10 = 20 with 300 of entries gives 320; with only 15 of entries, the padding
				// of 20 is larger, so the width stays 20.
				float entryWidth = realEntryWidth > 0 ? realEntryWidth : _maxEntryWidth;

				_layoutGroupRectTransform.sizeDelta = new Vector2(width > entryWidth ? width : width + entryWidth, _maxEntryHeight);
			}
			else if (_direction == Direction.Vertical)
			{
				height = _layoutGroup.padding.top + _layoutGroup.padding.bottom;
				float entryHeight = realEntryWidth > 0 ? realEntryWidth : _maxEntryHeight;
				
				_layoutGroupRectTransform.sizeDelta = new Vector2(_maxEntryWidth, height > entryHeight ? height : height + entryHeight);
			}
		}
	}
}
