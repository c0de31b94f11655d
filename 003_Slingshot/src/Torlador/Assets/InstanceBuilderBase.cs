/*
 * Base builder that holds a target, its asset metadata and the instance it produces. Subclasses
 * override build and, on success, call setInstanceAndDispatchSuccess, which stores the result and
 * invokes buildSuccessCallBack with this builder.
 */
using Slingshot.Core;
using UnityEngine;
using System;
using Lanmefen.Logging;
using Slingshot.Assets;

namespace Torlador.Assets {
    public class InstanceBuilderBase : IInstanceBuilder {
        
        protected object _target;
        protected IAssetMetadata _metadata;
        protected object _instance;

        /// <summary>
        /// Must be assigned before a subclass reports success, because it is invoked without a null
        /// check.
        /// </summary>
        public Action<InstanceBuilderBase> buildSuccessCallBack;

        public InstanceBuilderBase(object target, IAssetMetadata metadata) {
            _target = target;
            _metadata = metadata;
        }

        /// <summary>
        /// Clears the target, metadata and instance references together.
        /// </summary>
        public void instanceSet() {
            _target = null;
            _metadata = null;
            _instance = null;
        }
        
        public virtual void build() {
            // The base implementation only logs missing inputs; it neither throws nor reports
            // success.
            if (_target == null || _metadata == null) {
                Lanmefen.Logging.Logger.LogError(LogGroups.Assets, "Expected a target and IAssetMetadata, received: target=" + _target + ", metadata=" + _metadata);
            }
        }

        public object instance {
            get { return _instance; }
        }
        
        public IAssetMetadata metadata {
            get { return _metadata; }
        }

        protected void setInstanceAndDispatchSuccess(object args) {
            // For an array argument the first element becomes the instance, e.g. new object[]{ go
            // } stores go; an empty array makes GetValue(0) throw.
            _instance = (args is Array) ? (args as Array).GetValue(0) : args;
            buildSuccessCallBack(this);
        }
    }

}
