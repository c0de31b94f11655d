namespace Slingshot.Game
{
	/// <summary>
	/// Shared values of models that throttle their REST requests by the time of the last request.
	/// </summary>
	public class RestServiceCommandModelBase
	{
		/// <summary>
		/// Last-request time of a model that has not requested yet; never counts as recent.
		/// </summary>
		public const long NEVER_REQUESTED = long.MinValue;
	}
}
