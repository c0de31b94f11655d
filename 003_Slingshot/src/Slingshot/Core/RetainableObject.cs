/*
 * Counts retains: retain adds one, release subtracts one but never goes below zero, and
 * retainCount reports the current total.
 */
namespace Slingshot.Core
{
	public class RetainableObject : IRetainable
	{
		uint _retainCount;

		public RetainableObject ()
		{
		}

		public virtual void retain()
		{
			_retainCount += 1;
		}

		public virtual void release()
		{
			if (_retainCount > 0)
			{
				_retainCount -= 1;
			}
		}

		public uint retainCount
		{
			get
			{
				return _retainCount;
			}
		}
	}
}
