/*
 * Grid view whose entries are also radio buttons: a UIRadioGridManager tracks the selection and
 * the grid lays out the entries. The selection, button list, index lookup and selection signal all
 * pass straight through to that manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

namespace Slingshot.Display {
	public class UIRadioGridView : UIGridView {
		protected UIRadioGridManager _radioGroup;			
		public UIRadioGridView() {
		}

		/// <summary>
		/// The radio group is created here, so this must run before addRadioButton or any selection
		/// member is used.
		/// </summary>
		public virtual void setup(UIGridManager gridManager) {
            base.setup(gridManager);
			_radioGroup = new UIRadioGridManager();
		}

		/// <summary>
		/// Drops every selection listener before releasing the radio group and then disposing the
		/// grid.
		/// </summary>
		public override void Dispose(bool calledFromOnDestroy = false) {
			_radioGroup.signalSelected.RemoveAllListeners();
			_radioGroup = null;
			base.Dispose(calledFromOnDestroy);
		}

		/// <summary>
		/// The same index goes to the radio group and to the grid, so selection order and layout
		/// order stay aligned.
		/// </summary>
		public void addRadioButton(UIButton tabButton, int index=-1) {
			_radioGroup.addRadioButton(tabButton, index);
			addEntry(tabButton, index);
		}

		public int selectedButton {
			get { return _radioGroup.selectedButton; }
			set { _radioGroup.selectedButton = value; }
		}

		public List<UIButton> radioButtons {
			get { return _radioGroup.radioButtons; }
		}

		public int getRadioButtonIndex(UIButton btn) {
			return _radioGroup.getRadioButtonIndex(btn);
		}

		public Signal<int> signalSelected {
            get { return _radioGroup.signalSelected; } 
		}
	}
}
