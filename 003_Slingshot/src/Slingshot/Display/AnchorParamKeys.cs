namespace Slingshot.Display
{
	///	This class defines valid param keys for AnchorDisplayElement instances to use in the setup() method
	public class AnchorParamKeys
	{
		/// <summary>
		/// Param keys an anchor element reads in setup(); the trailing comments give the expected
		/// value type.
		/// </summary>
		public const string ANCHOR_WIDTH 		= "anchorWidth";		// float
		public const string ANCHOR_HEIGHT 		= "anchorHeight";		// float
		public const string HORIZONTAL_ALIGNMENT = "anchorHAlignment";
		public const string VERTICAL_ALIGNMENT 	= "anchorVAlignment";
		public const string RESTRICT_MAX_SCALE 	= "anchorRestrictMaxScale";	// boolean
		public const string ALIGN_DISPLAY_OBJECT = "anchorAlignDisplayObject"; // boolean, should we actually align?
	}
}
