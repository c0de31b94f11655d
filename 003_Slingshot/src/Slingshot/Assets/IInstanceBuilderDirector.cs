/*
 * Contract for an object that builds the instances a target's asset metadata describes, and
 * reports completion or failure through settable callbacks.
 */
using UnityEngine;
using System;

namespace Slingshot.Assets
{
    public interface IInstanceBuilderDirector
    {
		void build();
		void removeAllListeners();
		System.Object target
		{
			get;
		}
		BetterList<AssetMetadata> metadata
		{
			get; 
		}
		System.Action<IInstanceBuilderDirector> onCompleted{set;}
		System.Action<IInstanceBuilderDirector, string> onFailed{set;}
	}
}
