namespace Slingshot.Core
{
	public interface ICriteria
	{
		/// <summary>
		/// Takes no arguments, so whatever it tests must be held by the implementation.
		/// </summary>
		bool matches();
	}
}
