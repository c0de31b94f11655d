namespace Slingshot.Core
{
	public interface IDataEvent
	{
		/// <summary>
		/// Returns the copy typed as IDataEvent, so code holding only the interface needs no cast.
		/// </summary>
		IDataEvent cloneAsDataEvent();
		void stopPropagation();
	}
}
