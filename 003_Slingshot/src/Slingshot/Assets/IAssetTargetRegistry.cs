using System;

namespace Slingshot.Assets
{
	/// <summary>
	/// Knows which target classes take assets and which builder class makes their instances.
	/// </summary>
	public interface IAssetTargetRegistry
	{
		void registerTarget(Type targetClass);
		void registerTargetWithBuilder(Type targetClass, Type builderClass, params object[] dependencies);
		Type getBuilderByTargetClass(Type targetClass, bool isStronglyTyped = false);
		object[] getBuilderDependenciesByTargetClass(Type targetClass);
	}
}
