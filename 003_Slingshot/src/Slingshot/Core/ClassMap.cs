using System;
using System.Collections.Generic;

namespace Slingshot.Core
{

    /**
	 * Context-independent utility that maps the given class in a mapping reference
	 */

    public class ClassMap
    {
        public ClassMap()
        {
            _classByName = new Dictionary<string, Type>();
        }

        /// <summary>
        /// With no name given, the class is stored under its full type name.
        /// </summary>
        public void map(Type cls, string uniqueName = null)
        {
            if (uniqueName == null)
            {
                uniqueName = cls.ToString();
            }

            // Mapping a name twice throws rather than overwrite the existing entry.
            if (hasClassByName(uniqueName))
            {
                throw new Exception("Tried to map class " + cls + " to already existing " + uniqueName);
            }

            _classByName.Add(uniqueName, cls);
        }

        /**
		 * Maps each class in the given list under its type name.
		 * 
		 * @param array an array of classes to map
		 * 
		 */

        public void mapArray(BetterList<Type> array)
        {
            // Stops at the first duplicate and keeps the earlier mappings.
            for (int i = 0; i < array.size; i++)
            {
                map(array[i], null);
            }
        }

        /// <summary>
        /// Only removes a mapping stored under the default type name, not one given a custom name.
        /// </summary>
        public void unmap(Type cls)
        {
            //remove any type/class mappings
            unmapByName(cls.ToString());
        }

        /**
		 * 
		 * @param uniqueName unique id the class was mapped under
		 */

        public void unmapByName(string uniqueName)
        {
            if (_classByName.ContainsKey(uniqueName))
            {
                _classByName.Remove(uniqueName);
            }
        }

        /// <summary>
        /// Returns null for unknown names instead of throwing.
        /// </summary>
        public Type getClassByName(string uniqueName)
        {
            if (_classByName.ContainsKey(uniqueName))
            {
                return _classByName[uniqueName];
            }
            return null;
        }

		public bool hasClassByName(string uniqueName) {
			return _classByName.ContainsKey(uniqueName);
		}

        private Dictionary<string, Type> _classByName;
    }
}
