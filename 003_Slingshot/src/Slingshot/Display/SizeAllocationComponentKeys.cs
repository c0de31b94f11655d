namespace Slingshot.Display
{
	public class SizeAllocationComponentKeys
	{
		public static string WIDTH_ALLOCATION = "widthAllocation";
		public static string HEIGHT_ALLOCATION = "heightAllocation";
		/// <summary>
		/// Each minimum key holds the other dimension's name, so both must be read together when
		/// mapping params.
		/// </summary>
		public static string MIN_WIDTH = "minHeight";
		public static string MIN_HEIGHT = "minWidth";
	}
}
