/*
 * Creates one IInstanceBuilder for each metadata entry not marked manual, finding the builder
 * class in AssetTargetRegistry by the entry's classType. The builders then run one at a time. Each
 * builder gets onBuilderSucceeded as its success callback. That callback writes the built instance
 * into the target member named like the entry and counts it. It then either reports overall
 * success or starts the next builder, which may be queued through Loom. Success and failure
 * callbacks are cleared after the first dispatch.
 */
using Slingshot.Assets;
using Torlador.Assets;
using System.Collections.Generic;
using System;
using System.Reflection;
using Slingshot.Core;
using Lanmefen.Logging;
using Lanmefen.Util;

namespace Slingshot.Assets
{
	public class InstanceBuilderDirector : IDisposable, IInstanceBuilderDirector
	{
		AssetTargetRegistry _assetTargetRegistry;
		BetterList<IInstanceBuilder> _builders;  
		/// <summary>
		/// Starts at -1 so the first runNextBuilder call moves it to index 0.
		/// </summary>
		int currentBuilderIndex = -1;
		/// <summary>
		/// Counts finished builder callbacks; reaching _builders.size ends the run with success.
		/// </summary>
		int numSuccededBuilders;
		object _target;
		BetterList<AssetMetadata> _metadata;
		IInstanceBuilder _currentBuilder;
        Action<IInstanceBuilderDirector, string> _onFailed;
		Action<IInstanceBuilderDirector> _onCompleted;

        public InstanceBuilderDirector(object target, BetterList<AssetMetadata> metadata, AssetTargetRegistry assetTargetRegistry)
        {
			_target = target;
			_metadata = metadata;
			_assetTargetRegistry = assetTargetRegistry;
			_builders = new BetterList<IInstanceBuilder>();
        }

        #region IDisposable implementation
        /// <summary>
        /// After this _builders is null, so build or a later builder callback on this director
        /// would fail.
        /// </summary>
        public void Dispose ()
        {
			_builders.Release();
			_builders = null;
        }
		#endregion

		#region IInstanceBuilderDirector implementation

		/// <summary>
		/// Nothing runs if any builder can't be created.
		/// </summary>
		public void build()
		{
			bool bAllBuildersCreated = createAllBuilders();
			if(bAllBuildersCreated)
			{
				runNextBuilder();
			}
		}

		/// <summary>
		/// Entries with a manual key are skipped and get no builder. Stops at the first entry that
		/// yields no builder and returns false, leaving the earlier builders in the list.
		/// </summary>
		bool createAllBuilders()
		{
			IInstanceBuilder instanceBuilder;
			bool bAllBuildersCreated = true;
			for(int i = 0; i < _metadata.size; i++)
			{
				if(_metadata[i].hasKey(AssetMetadataKeys.MANUAL))
				{
					continue;
				}
				instanceBuilder = createInstanceBuilder(_metadata[i]);
				bAllBuildersCreated = instanceBuilder != null;

				if(bAllBuildersCreated)
				{
					_builders.Add(instanceBuilder);
				}
				else
				{
					bAllBuildersCreated = false;
					break;
				}
			}
			return bAllBuildersCreated;
		}

		IInstanceBuilder createInstanceBuilder(AssetMetadata assetMetadata)
		{
			Type whenClass = assetMetadata.classType;
			if (whenClass != null)
			{
				Type builderClass = _assetTargetRegistry.getBuilderByTargetClass(whenClass, false);
				if (builderClass != null)
				{
					return createInstance(builderClass, whenClass, assetMetadata);
				}
			}
            dispatchFailure("Requesting an instance builders for " + assetMetadata.type + " that does not have a one registered.");
			return null;
		}

		/// <summary>
		/// Constructor arguments are, in order, the target, the metadata entry, then each
		/// dependency the registry lists for the instance class. A result that isn't an
		/// IInstanceBuilder comes back as null.
		/// </summary>
		IInstanceBuilder createInstance(Type builderClass, Type instanceClass, AssetMetadata assetMetadata)
		{
            object[] builderDependencies = _assetTargetRegistry.getBuilderDependenciesByTargetClass(instanceClass);
            List<object> constructorArguments = new List<object>();
			constructorArguments.Add(_target);
			constructorArguments.Add(assetMetadata);
            if (builderDependencies != null && builderDependencies.Length > 0)
			{
				for (int i = 0; i < builderDependencies.Length; i++)
				{
					constructorArguments.Add(builderDependencies[i]);
				}
			}
			return ObjectUtils.createInstance(builderClass, constructorArguments.ToArray()) as IInstanceBuilder;
		}

		/// <summary>
		/// Each builder must derive from InstanceBuilderBase, because the cast sets its success
		/// callback before build is called. With no builders at all (every entry manual, or empty
		/// metadata), success is dispatched at once.
		/// </summary>
		protected void runNextBuilder()
		{
			currentBuilderIndex++;
			if (currentBuilderIndex < _builders.size)
			{
				((InstanceBuilderBase)_builders[currentBuilderIndex]).buildSuccessCallBack = onBuilderSucceeded;

				_builders[currentBuilderIndex].build();
			}
			if (_builders.size == 0)
			{
				dispatchSuccess();
			}
		}

		void runAllBuilders()
		{
			int len = _builders.size;
			IInstanceBuilder builder;
			for(int i=0; i< len; i++)
			{
				builder = _builders[i];
				builder.build();
				onBuilderSucceeded(builder);
				builder.instanceSet();
				builder = null;
			}
			dispatchSuccess();
		}

		/// <summary>
		/// A null instance on a non-optional entry is logged but still counted, so the run
		/// continues. A null optional instance is counted without being assigned. Any other
		/// instance is written to the target, and a failed write dispatches failure and stops the
		/// run uncounted.
		/// </summary>
		protected void onBuilderSucceeded(IInstanceBuilder builder)
		{
			object buildersInstance = builder.instance;
			IAssetMetadata data = builder.metadata;
			IAssetReference assetReference = data.getAssetReference(_target);

			if (buildersInstance == null && !data.hasKey(AssetMetadataKeys.OPTIONAL))
			{
				if(assetReference != null)
				{
					Logger.LogError(LogGroups.Assets, string.Format("\nFailed to create a/an {3} instance named {1} in library {0} in pack {2}. The parent name is {4}, with a code instance name of {5}",
						assetReference.library, assetReference.name, assetReference.pack, builder.metadata.name, builder.metadata.getValueForKey(AssetMetadataKeys.NAME), builder.metadata.getValueForKey(AssetMetadataKeys.PARENT)));
				}
				else
				{
					Logger.LogError(LogGroups.Assets, string.Format("\nFailed to create an instance for element named={0}, with parent named={1} and code instance name={2}.",
						builder.metadata.getValueForKey(AssetMetadataKeys.NAME), builder.metadata.getValueForKey(AssetMetadataKeys.PARENT), builder.metadata.name));
				}
			}
			else if(!(buildersInstance == null && data.hasKey(AssetMetadataKeys.OPTIONAL)))
			{
				try
				{
					// GetMember returns an empty array when no member matches, so the [0] throws,
					// and the catch below reports that, together with any assignment error, as a failure.
					MemberInfo memberInfo = _target.GetType().GetMember(data.name)[0];
					if(memberInfo != null)
					{
						if(memberInfo.MemberType == MemberTypes.Property)
						{ 
							 (memberInfo as PropertyInfo).SetValue(_target, buildersInstance, null);
						}
						else
						{
							(memberInfo as FieldInfo).SetValue(_target, buildersInstance);
						}
					}
				}
				catch (Exception e)
				{
					dispatchFailure("Failed to assign the built instance to member " + data.name + ": " + e.Message);
					return;
				}
			}
			buildersInstance = null;
			numSuccededBuilders++;
			// Example: with 3 builders, the third callback brings the count to 3 and dispatches
			// success instead of starting another builder.
			if (numSuccededBuilders == _builders.size)
			{
				dispatchSuccess();
			}	
			else if(Slingshot.Game.Game.shouldDeferBuildToNextFrame())
			{
				// When the game asks to defer, the next builder is queued through Loom rather than
				// started from inside this callback.
				Loom.QueueOnMainThread(runNextBuilder, true);
			}
			else	
			{
				runNextBuilder();
			}	
		}

		/// <summary>
		/// Clearing the listeners afterwards means onCompleted and onFailed each fire at most once
		/// per director.
		/// </summary>
		void dispatchSuccess()
		{
			if (_onCompleted != null)
			{
				_onCompleted(this);
			}
            removeAllListeners();
		}

        void dispatchFailure(string errorMessage)
        {
			if (_onFailed != null)
			{
				_onFailed(this, errorMessage);
            }
            removeAllListeners();
        }

		#endregion
		#region IInstanceBuilderDirector implementation

		public void removeAllListeners()
		{
            _onCompleted = null;
			_onFailed = null;
		}

		#endregion

		public object target
		{
			get
			{
				return _target;
			}
        }

        public BetterList<AssetMetadata> metadata
        {
            get
            {
                return _metadata;
			}
        }

        public Action<IInstanceBuilderDirector> onCompleted
        {
            set
            {
                _onCompleted = value;
            }
        }

        public Action<IInstanceBuilderDirector, string> onFailed
        {
            set
            {
                _onFailed = value;
            }
        }
    }
}
