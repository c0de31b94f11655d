namespace Slingshot.Tools
{
	/// <summary>
	/// Shared values of models that throttle the REST requests their commands make.
	/// </summary>
	public class RestServiceCommandModelBase
	{
		/// <summary>
		/// Last request time of a request that was never made.
		/// </summary>
		public const long NEVER_REQUESTED = long.MinValue;
	}
}
