/*
 * Supplies instances by generic type parameter or by Type key.
 */
using System;

namespace strange.framework.api
{

	public interface IInstanceProvider
	{
		T GetInstance<T>();
		object GetInstance(Type key);
	}

}
