/*
 * Splits a list into array chunks of chunkSize, with a shorter last chunk; for example, 10 items
 * split by 3 give chunks of 3, 3, 3 and 1. chunkSize must be positive.
 */
namespace Lanmefen.Util
{
	using System;
	using System.Collections.Generic;

	public static class IListExtensions
	{
		public static IList<T>[] Split<T>(this IList<T> source, int chunkSize)
		{
			var result = new IList<T>[
				(source.Count + chunkSize - 1) / chunkSize];
			
			for (int i = 0; i < result.Length; i++)
			{
				int baseIndex = i * chunkSize;
				int numElements =
					Math.Min(chunkSize, source.Count - i * chunkSize);
				var chunk = new T[numElements];
				for (int j = 0; j < numElements; j++)
				{
					chunk[j] = source[j + baseIndex];
				}
				result[i] = chunk;
			}
			return result;
		}
	}
}
