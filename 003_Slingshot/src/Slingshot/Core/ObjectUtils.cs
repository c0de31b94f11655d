using System;

namespace Slingshot.Core
{
	/// <summary>
	/// Type checks and reflective construction for the asset and display builders.
	/// </summary>
	public static class ObjectUtils
	{
		/// <summary>
		/// True when potentialDescendant is potentialBase, derives from it or implements it.
		/// </summary>
		public static bool IsSameOrSubclassOrAssignableFrom(this Type potentialBase, Type potentialDescendant)
		{
			return potentialDescendant == potentialBase
				|| potentialDescendant.IsSubclassOf(potentialBase)
				|| potentialBase.IsAssignableFrom(potentialDescendant);
		}

		/// <summary>
		/// Calls the constructor of type that takes these arguments, in this order.
		/// </summary>
		public static object createInstance(Type type, params object[] args)
		{
			return Activator.CreateInstance(type, args);
		}
	}
}
