using System;

namespace Slingshot.Core {

    /// <summary>
    /// Owns a set of components and disposes those that are IDisposable when it is itself disposed.
    /// </summary>
    public class ComponentManager : IDisposable, IComponentManager
    {

        public ComponentManager()
        {

        }

        private BetterList<IComponent> _components;

        /**
		 * Adds a component to the list of managed components. When this component manager is disposed, the added
		 * components will be disposed as well.
		 */
        public void addComponent(IComponent component)
        {
            // The list is created on first add, so a disposed manager becomes usable again this
            // way.
            if (_components == null)
            {
                _components = new BetterList<IComponent>();
            }

            // Adding the same component twice is ignored.
            if (_components.IndexOf(component) < 0)
            {
                _components.Add(component);
            }
        }

        /**
		 * Removes a component from the list of managed components. The removed component will *not* be disposed.
		 */
        public void removeComponent(IComponent component)
        {
            if (_components == null)
            {
                return;
            }

            _components.Remove(component);
        }

        public bool isDisposed
        {
            get
            {
                // Also true before the first component is ever added.
                return _components == null;
            }
        }

        /**
		 * Disposes this ComponentManager; when disposed, all components will also be disposed and must be re-added if the
		 * ComponentManager is to be used later.
		 */
        public void Dispose()
        {
            if (_components != null)
            {
                foreach (IComponent component in _components)
                {
                    if (component is IDisposable)
                    {
                        ((IDisposable)component).Dispose();
                    }
                }
            }

            // Clearing the list also makes isDisposed true and makes components return null.
            _components = null;

            GC.SuppressFinalize(this);
        }

        public BetterList<IComponent> components
        {
            get
            {
                return _components;
            }
        }

        /*
		 * Searches the components for one of a specific type. Typically, this is used to verify that a component
		 * of a certain type is present without exposing that instance of that component.
		 * 
		 * @param type The type to look for
		 * @return Returns whether or not a component matching the given type is present
		 */
        public bool hasComponentOfType(Type type)
        {
            if (_components != null)
            {
                for (int i = 0; i < _components.size; ++i)
                {
                    // Needs the exact type; subclasses and interface matches do not count.
                    if (_components[i].GetType() == type)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
