using System;
using Slingshot.Core;
using UnityEngine;
using Slingshot.Assets;

namespace Torlador.Assets {

    public class AssetTargetRegistry : IAssetTargetRegistry {
        
        private BetterList<Type> _targetClasses;
        private System.Collections.Generic.Dictionary<Type, Type> _builderClassesByInstanceClass;
        private System.Collections.Generic.Dictionary<Type, object[]> _dependenciesByInstanceClass;
        
        public AssetTargetRegistry() {
            _targetClasses = new BetterList<Type>();
            _builderClassesByInstanceClass = new System.Collections.Generic.Dictionary<Type, Type>();
            _dependenciesByInstanceClass = new System.Collections.Generic.Dictionary<Type, object[]>();
        }

        /// <summary>
        /// Adding a class that is already registered does nothing, so the list stays free of
        /// duplicates.
        /// </summary>
        public void registerTarget(Type targetClass) {
            if(isTargetRegistered(targetClass)) {
            } else {
                _targetClasses.Add(targetClass);
            }
        }
        
        public void unregisterTarget(Type targetClass) {
            int index = _targetClasses.IndexOf(targetClass);
            if(index != -1) {
                _targetClasses.RemoveAt(index);
            }
        }
        
        public bool isTargetRegistered(Type targetClass) {
            return _targetClasses.Contains(targetClass);
        }

        // Link a target with a strong relationship that defines not only what the builder class
        // should be, but what the target is responsible for. If the target is otherwise being
        // built by another builder class, this strong relationship will override that relationship.
        // Dependency injection for the target builder can be passed along as well.
        public void registerTargetWithBuilder(Type targetClass, Type builderClass, params object[] dependencies) {

            //If the key already exists, update it with the new builderClass Type instance
            if(_builderClassesByInstanceClass.ContainsKey(targetClass)) {
                _builderClassesByInstanceClass[targetClass] = builderClass;
            }
            else
            {
                _builderClassesByInstanceClass.Add(targetClass, builderClass);
            }

            if(!isTargetRegistered(targetClass)) {
                registerTarget(targetClass);
            }
            
            // A null dependencies argument keeps any dependencies that were stored before.
            if(dependencies != null) {
                if(_dependenciesByInstanceClass.ContainsKey(targetClass)) {
                    _dependenciesByInstanceClass[targetClass] = dependencies;
                } else {
                    _dependenciesByInstanceClass.Add(targetClass, dependencies);
                }
            }
        }
        
        // Find a target's relationship with a specific builder class based on the target's Type.
        // Strong relationships are used if defined (ie. this registry was configured with a
        // specific target to builder binding). Otherwise, the first registered target class that
        // is the same as, a subclass of or assignable from the given Type supplies the builder class.
        public Type getBuilderByTargetClass(Type targetClass, bool isStronglyTyped=false) {
            if(isStronglyTyped) {
                if(_builderClassesByInstanceClass.ContainsKey(targetClass)) {
                    return _builderClassesByInstanceClass[targetClass];
                } else {
                    return null;
                }
            } else {
                // The match uses dictionary enumeration order, so when several registered types
                // fit, which builder wins is not fixed.
                foreach(var pair in _builderClassesByInstanceClass) {
                    if(pair.Key.IsSameOrSubclassOrAssignableFrom(targetClass)) {
                        return pair.Value;
                    }
                }
            }
            return null;
        }

        public object[] getBuilderDependenciesByTargetClass(Type targetClass) {
            foreach(var pair in _dependenciesByInstanceClass) {
                if(pair.Key.IsSameOrSubclassOrAssignableFrom(targetClass)) {
                    return pair.Value;
                }
            }
            return null;
        }
        
        public BetterList<Type> targetClasses {
            get { return _targetClasses; }
        }

    }

}
