using UnityEngine;

namespace Slingshot.Display
{
	// Meta keys should be put here. We shouldn't have random meta keys all over the place as it becomes a mess to read.

    /// <summary>
    /// If the View is using its own built-prefab Add Elements by Hand using builder.
    /// </summary>
    public class DisplayMetadataKeys
    {
        public DisplayMetadataKeys(){}
        /// <summary>
        /// Metadata key for views that add their builder elements by hand to a prefab they built
        /// themselves.
        /// </summary>
        public static string MANUAL_ADD_CHILD = "manualAddChild";
    }
	public class DisplayComponentKeys
	{
		public const string ANCHOR = "AnchorComponent";
		public const string BUTTON = "ButtonComponent";
		public const string TAB_BUTTON = "TabButtonComponent";
		public const string TOGGLE_BUTTON = "ToggleButtonComponent";
		public const string GRID = "GridComponent";
		public const string HORIZONTAL_LIST = "HorizontalListComponent";
		public const string VERTICAL_LIST = "VerticalListComponent";
		public const string PANEL = "PanelBackingComponent";
		public const string CLIP_RECT = "ClipRectComponent";
		public const string TEXT_PARAMS = "TextAlignment";
		public const string ALIGN_BY_REGISTRATION_POINT = "AlignmentByRegistrationComponent";
		public const string ALIGN_HORIZONTALLY_BY_REGISTRATION_POINT = "AlignHorizontallyByRegistrationComponent";
		public const string ALIGN_VERTICALLY_BY_REGISTRATION_POINT = "AlignVerticallyByRegistrationComponent";
		public const string PERCENTAGE_WIDTH_ALLOCATION = "PercentageWidthAllocation";
		public const string PERCENTAGE_HEIGHT_ALLOCATION = "PercentageHeightAllocation";
		public const string PERCENTAGE_SIZE_ALLOCATION = "PercentageSizeAllocation";
	}
}
