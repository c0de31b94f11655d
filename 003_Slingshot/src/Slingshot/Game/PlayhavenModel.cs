/*
 * Holds shared state for the ad integration: whether it was initialized, the opt-out status, a
 * flag that suppresses the next resume placement, and a first-in, first-out list of names of
 * placements currently shown. Placement names are added when content displays and removed when it
 * is dismissed or fails.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{	
	public class PlayhavenModel
	{
		private bool _inited;
		private bool _optedOut;
		private bool _doNotCallResume;
		public List<string> _placementList;
		private bool _transitionToNewGame;

		// constructor
		
		public PlayhavenModel()
		{
			_inited = false;
			_optedOut = false;
			_doNotCallResume = false;
			_placementList = new List<string>();
			_transitionToNewGame = false;
		}

		//--------------------------------------------
		// Properties
		//--------------------------------------------
		
		public bool inited 
		{ 
			get { return _inited; } 
			set { _inited = value; }
		}

		public bool optedOut 
		{ 
			get { return _optedOut; } 
			set { _optedOut = value; }
		}

		public void insertPlacementName(string value) { _placementList.Add(value); }
		/// <summary>
		/// Removes the oldest entry; calling it on an empty list does nothing.
		/// </summary>
		public void popPlacementName() { if(_placementList.Count > 0) _placementList.RemoveAt(0); }
		
		public int getPlacementListLength() { return _placementList.Count; }

		/// <summary>
		/// Set by dismiss and failure handlers; the resume command reads it and then resets it to
		/// false.
		/// </summary>
		public bool doNotCallResume 
		{ 
			get { return _doNotCallResume; } 
			set { _doNotCallResume = value; }
		}
		
		public bool transitionToNewGame 
		{ 
			get { return _transitionToNewGame; } 
			set { _transitionToNewGame = value; }
		}
	}
}
