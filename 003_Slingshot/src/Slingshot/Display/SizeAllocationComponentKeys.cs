namespace Slingshot.Display
{
	public class SizeAllocationComponentKeys
	{
		public static string WIDTH_ALLOCATION = "widthAllocation";
		public static string HEIGHT_ALLOCATION = "heightAllocation";
		/// <summary>
		/// Each minimum key holds its own dimension's name.
		/// </summary>
		public static string MIN_WIDTH = "minWidth";
		public static string MIN_HEIGHT = "minHeight";
	}
}
