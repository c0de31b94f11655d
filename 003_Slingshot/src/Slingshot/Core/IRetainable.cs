namespace Slingshot.Core
{
	public interface IRetainable
	{
		/// <summary>
		/// Neither call takes arguments, so any count they keep lives in the implementer.
		/// </summary>
		void retain();
		void release();
	}
}
