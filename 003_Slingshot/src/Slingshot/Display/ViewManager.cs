/*
 * Builds and owns a tree of container views inside a Unity parent object. setup() must run first.
 * It creates the root through the overridable createRootView() and sizes it to the parent. After
 * that, createChildLayerView() adds layers of the same size under the root. Dispose() tears the
 * root down and clears the reference, and isDisposed reports that state.
 */
using UnityEngine;

namespace Slingshot.Display
{
	public class ViewManager : MonoBehaviour
	{
		public ViewManager()
		{
			
		}

		public virtual void setup(string name, GameObject parent)
		{
			_rootView = createRootView(name, parent);
			_rootView.element.gameObject.GetComponent<RectTransform>().sizeDelta = parent.GetComponent<RectTransform>().sizeDelta;
		}
		
		protected virtual ContainerView createRootView(string name, GameObject parent)
		{
			ContainerView rootView = DisplayElementUtils.createView<ContainerView>(null, parent);
			rootView.setup(name, true);
			return rootView;
		}
		
		public T createChildLayerView<T>(string name) where T : ContainerView, new()
		{
			T layerView = DisplayElementUtils.createView<T>(name);
			layerView.setup(name, false);
			_rootView.addChildView(layerView);
			
			// Copies the root's size, so a layer matches the parent because setup() sized the root
			// from it.
			layerView.element.gameObject.GetComponent<RectTransform>().sizeDelta = _rootView.element.gameObject.GetComponent<RectTransform>().sizeDelta;
			
			return layerView;
		}
		
		public virtual void Dispose(bool calledFromOnDestroy = false)
		{
			if (!_rootView.isDisposed)
			{
				_rootView.Dispose(calledFromOnDestroy);
			}
			
			_rootView = null;
		}
		
		public bool isDisposed
		{
			get
			{
				// Also true before setup() has run, since _rootView starts null.
				return _rootView == null;
			}
		}
		
		public ContainerView rootView
		{
			get
			{
				return _rootView;
			}
		}
		
		protected ContainerView _rootView;
	}
}
