/*
 * Combines the hash codes of its arguments by multiplying by 23 from a seed of 17, letting
 * overflow wrap and skipping nulls.
 */
namespace Lanmefen.Util
{
	public static class HashCodeBuilder
	{
		public static int Build(params object[] objects)
		{
			unchecked
			{
				int iHash = 17;
				foreach (object obj in objects)
				{
					if (obj != null)
					{
						iHash = (iHash * 23) + obj.GetHashCode();
					}
				}

				return iHash;
			}
		}		
	}
}
