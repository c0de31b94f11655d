/*
 * Keeps a set of UIButtons in which at most one is selected. A click reads the "targetView" button
 * from the event data and takes its index if it is now selected, or -1 if it was deselected. Every
 * button's selected state is then set to match that index, and signalSelected is dispatched with
 * the index.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Display
{
	public class UIRadioGridManager
	{
		public Signal<int> signalSelected = new Signal<int>();
		
		protected List<UIButton> _radioButtons;
		protected int _selectedButton;

		public UIRadioGridManager()
		{
			_radioButtons = new List<UIButton> ();
			_selectedButton = -1;
		}

		public void addRadioButton(UIButton tabButton, int index = -1)
		{
			tabButton.addListener(tabButton.clickEventType, onRadioButtonClicked);
			_radioButtons.Add (tabButton);
		}

		internal void onRadioButtonClicked(IEvent evnt)
		{	
			UIButton selectedButton = null;
			var tempData = evnt.data as Dictionary<string, object>;
			
			if(tempData.ContainsKey ("targetView")) {
				selectedButton = tempData ["targetView"] as UIButton;
			}
			
			if (selectedButton != null) {
				_selectedButton = selectedButton.selected ? _radioButtons.IndexOf(selectedButton) : -1;
				refreshButtons ();
			}
			
			// Dispatched even when no target button was found, carrying the previous selection.
			signalSelected.Dispatch (_selectedButton);
		}

		private void refreshButtons()
		{
			for (int i = 0; i < _radioButtons.Count; i++) 
			{
				_radioButtons [i].selected = (i == _selectedButton);
			}
		}


		public int selectedButton
		{
			get { return _selectedButton; }
			set 
			{ 
				_selectedButton = value;
				refreshButtons ();
			}
		}
		
		/// <summary>
		/// Unlike the selectedButton setter, this only selects that one button. It neither clears
		/// the others nor updates the stored index.
		/// </summary>
		public void setSelectedState(int selectedButtonIndex)
		{
			_radioButtons [selectedButtonIndex].selected = true;
		}

		public List<UIButton> radioButtons
		{
			get { return _radioButtons; }
		}

		public int getRadioButtonIndex(UIButton btn)
		{
			return _radioButtons.IndexOf (btn);
		}
	}
}
