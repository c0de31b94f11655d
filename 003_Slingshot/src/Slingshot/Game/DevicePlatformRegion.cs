namespace Slingshot.Game
{
	public class DevicePlatformRegion
	{
		public const string US			= "US";
		/// <summary>
		/// The region code paired with US.
		/// </summary>
		public const string US_KEY		= "na";		/// Version string value for US.
		
		public const string REST_OF_WORLD	= "REST_OF_WORLD";
		/// <summary>
		/// The region code paired with REST_OF_WORLD.
		/// </summary>
		public const string ROW_KEY		= "row";	/// Version string value for REST_OF_WORLD.
		
		public DevicePlatformRegion()
		{
		}
	}
}
