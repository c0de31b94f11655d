/*
 * Keeps a static registry of UI views, as a list and also keyed by name. A view joins when it is
 * added under a parent view and leaves when it is removed. setName re-keys a registered view under
 * its new name.
 */
using System.Collections.Generic;

namespace Slingshot.Display {
	public class UIView : View {
		static private Dictionary<string, UIView> _registeredUIViewsByName;
		static private List<UIView> _registeredUIViews;

		public UIView() : base() {
		}

		/// <summary>
		/// Both collections are created lazily, so getRegisteredUIViews returns null until the
		/// first registration.
		/// </summary>
		static private void registerUIView(UIView view) {
			if(_registeredUIViews == null) {
				_registeredUIViews = new List<UIView>();
			}

			if(_registeredUIViewsByName == null) {
				_registeredUIViewsByName = new Dictionary<string, UIView>();
			}

			int index = -1;

			if(_registeredUIViews.Contains(view)) {
				index = _registeredUIViews.IndexOf(view);
			}

			if(index < 0) {
				_registeredUIViews.Add(view);
			}

			// The first view registered under a name keeps it, and later views with that name stay
			// only in the list.
			if(view.isNamed) {
				if(_registeredUIViewsByName.ContainsKey(view.name) == false) {
					_registeredUIViewsByName.Add(view.name, view);
				}
			}
		}

		static private void deregisterUIView(UIView view) {
			// The name entry is removed only if it points to this view, so another view holding
			// the same name is left in place.
			if(_registeredUIViewsByName.ContainsKey(view.name) && _registeredUIViewsByName[view.name] == view) {
				_registeredUIViewsByName.Remove(view.name);
			}
			if(_registeredUIViews.Contains(view)) {
				_registeredUIViews.Remove(view);
			}
		}

		static public bool isRegistered(UIView view) {
			return (_registeredUIViews != null && _registeredUIViews.Count > 0 && _registeredUIViews.IndexOf(view) != -1) ||
				(view.isNamed &&
				getByName(view.name) == view); 
		}

		static public UIView getByName(string name) {
			if(_registeredUIViewsByName == null || _registeredUIViewsByName.Count == 0) {
				return null;
			}

			if(_registeredUIViewsByName.ContainsKey(name)) {
				return _registeredUIViewsByName[name];
			}

			return null;
		}

		static public List<UIView> getRegisteredUIViews() {
			return _registeredUIViews;
		}

		public void setName(string name) {
			bool wasRegistered = false;

			// Deregistering before _name changes removes the old name key, and re-registering adds
			// the new one.
			if(isRegistered(this)) {
				deregisterUIView(this);
				wasRegistered = true;
			}

			_name = name;

			if(wasRegistered) {
				registerUIView(this);
			}
		}

		public override void onAddedToView(View view) {
			registerUIView(this);
			base.onAddedToView(view);
		}

		public override void onRemovedFromView(View view) {
			if(isRegistered(this)) {
				deregisterUIView(this);
			}
			base.onRemovedFromView(view);
		}
	}
}
