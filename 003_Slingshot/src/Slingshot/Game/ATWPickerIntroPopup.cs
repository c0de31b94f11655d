/*
 * Shows a popup that builds one menu entry per mode name, plays its "intro" state, and then steps
 * a highlight across the entries before revealing the entry at the chosen index. `setup` must run
 * before initialization, because `onInitialize` reads the stored mode list and pack.
 * `transitionIn` only stores its callback; that callback fires one second after the reveal
 * finishes. `transitionOut` plays "outro", closes the view and then calls the caller's callback.
 */
using System;
using System.Collections.Generic;

using Slingshot.Assets;
using Slingshot.Audio;
using Slingshot.Core;
using Slingshot.Display;

using UnityEngine;
using Torlador.Assets;

namespace Slingshot.Game
{
	public class ATWPickerIntroPopup : TransitionDialogView, IViewBlocksAndroidBackButton
	{
		//------------------------------------------
		//     constants
		//------------------------------------------

		public const string PICKER_MODE_NAME_PREFIX = "picker_mode_name_";
		
		//------------------------------------------
		//     variables
		//------------------------------------------
		public IAssetReference contentRef;
		
		[Asset(parent="element", name="layoutMenu")]
		public UIListView modeMenu;

		private int _mode;
		private List<string> _modes;
		private string _pack;
		
		private BetterList<ATWPickerMenuView> _pickerMenuItems;

		private Action<IDisplayElement> _callback;

		private int _currentArrow;
		private int _numCycles;
		
		private Action<IDisplayElement> _transitionOutCallback;
		
		// ---------------------------------------
		// Public Interface
		// ---------------------------------------

		[Asset(reference="contentRef")]
		public override DisplayElement element
		{
			get { return _element; }
			set { _element = value; }
		}

		/// <summary>
		/// `mode` is an index into `modes`, and so into `_pickerMenuItems`, since one item is built
		/// per mode in the same order.
		/// </summary>
		public void setup(string library, string name, string pack, int mode, List<string> modes)
		{
			contentRef = new AssetReference(library, name, pack);
			_mode = mode;
			_modes = modes;
			_pack = pack;
			base.setup(name);
		}

		protected override void onInitialize()
		{
			base.onInitialize();
			
			// Both states are prepared here so `callOnIntialized` and `transitionOut` can play
			// them later.
			element.setUpDisplayState("intro");
			element.setUpDisplayState("outro");
			
			_pickerMenuItems = new BetterList<ATWPickerMenuView>();
			foreach(string mode in _modes)
			{
				ATWPickerMenuView pickerMenuArrow = DisplayElementUtils.createView <ATWPickerMenuView>("emptyView");
				pickerMenuArrow.setup(_pack, PICKER_MODE_NAME_PREFIX + mode);
				_pickerMenuItems.Add(pickerMenuArrow);
				modeMenu.addEntry(pickerMenuArrow);
					
			}
		}

		public override void transitionIn(Action<IDisplayElement> callback)
		{
			_callback = callback;
			// The intro starts from the main-thread queue rather than inside this call.
			Lanmefen.Util.Loom.QueueOnMainThread(callOnIntialized, true);
		}

		private void callOnIntialized()
		{
			element.playDisplayState("intro", playRandomAnimation);
			Singleton<GameAudioManager>.Instance.playMusic("ATW_picker_intro_music");
		}

		/// <summary>
		/// The default null lets this serve directly as the completion callback of
		/// `playDisplayState`.
		/// </summary>
		private void playRandomAnimation(IDisplayElement element = null)
		{
			// Example with 3 modes and `_mode` 1: the entries cycle in the order 0,1,2,0,1,2,0,1,
			// and then entry 1 plays its reveal.
			_numCycles = 2;
			_currentArrow = 0;
			// Checking `_modes.Count` is enough to guard `_pickerMenuItems`, because both lists
			// have the same length.
			if(_modes.Count > 1)
			{
				_pickerMenuItems[_currentArrow].playCycle(nextArrow);
			}
			else
			{
				// there is only one mode to show
				if(_pickerMenuItems.size > 0)
				{
					_pickerMenuItems[0].playReveal(doneAnimating);
				}
				else
				{
					doneAnimating(null);
				}
			}
		}

		private void nextArrow(IDisplayElement element)
		{
			// The loop stops only after both passes have wrapped and the highlight has reached the
			// chosen index.
			if(_numCycles == 0 && _currentArrow == _mode)
			{
				_pickerMenuItems[_mode].playReveal(doneAnimating);
			}
			else
			{
				_currentArrow++;
				if(_currentArrow >= _modes.Count)
				{
					_currentArrow = 0;
					_numCycles--;
				}
				
				_pickerMenuItems[_currentArrow].playCycle(nextArrow);
			}
		}

		private void doneAnimating(IDisplayElement element)
		{
			// The completion callback comes one second after the reveal, with null in place of an
			// element.
			TimerPlus.startAlarm(1000, () =>
			{
				_callback.Invoke(null);
			});
		}
			
		private void onTransitionOut(IDisplayElement element)
		{
			close ();
			// The callback is cleared after use so it only runs once per `transitionOut`.
			_transitionOutCallback.Invoke (null);
			_transitionOutCallback = null;
		}
		
		public override void transitionOut(Action<IDisplayElement> callback)
		{
			_transitionOutCallback = callback;
			element.playDisplayState ("outro", onTransitionOut);
		}
	}
}
