/*
 * Builds UIGridManager instances around a GridDescription, filled either from plain spacing
 * arguments or from an instance description's parameter groups. The horizontal and vertical
 * helpers both go through createDiagonalGridManager, with the spacing of the other axis set to
 * zero. The description-based path reads the CLASS params group. When a SIZE_ALLOCATION group is
 * present, it also reads that group instead of using a fixed entries-per-stack count. Every value
 * read from params is multiplied by DisplayGlobalContext's width or height aspect ratio to match
 * its axis.
 */
using UnityEngine;


namespace Slingshot.Display
{
	public class UIGridFactory
	{
		public UIGridFactory ()
		{
		}

		/// <summary>
		/// A vertical spacing of 0 means the y offset between entries comes only from the entry
		/// margins, because the manager multiplies entry heights by that factor.
		/// </summary>
		public static UIGridManager createHorizontalGridManager(int numEntriesPerStack = -1, float hSpacing = 1, Point absoluteMargins=null)
		{
			return createDiagonalGridManager(numEntriesPerStack, hSpacing, 0, absoluteMargins);			
		}

		public static UIGridManager createVerticalGridManager(int numEntriesPerStack = -1, float vSpacing = 1, Point absoluteMargins = null)
		{
			return createDiagonalGridManager(numEntriesPerStack, 0, vSpacing, absoluteMargins);
		}

		/// <summary>
		/// The default entriesPerStack of -1 never triggers a new stack, because the manager only
		/// breaks stacks for non-negative values. With stackSpacing (1, 0), each new stack starts
		/// one widest-entry width to the right. A null absoluteMargins falls back to (0, 0).
		/// </summary>
		public static UIGridManager createDiagonalGridManager(int numEntriesPerStack = -1, float hSpacing = 1,  float vSpacing = 1, Point absoluteMargins=null)
		{
			GridDescription description = new GridDescription ();
			description.entriesPerStack = numEntriesPerStack;
			description.entrySpacing = new Point (hSpacing, vSpacing);
			description.stackSpacing = new Point (1, 0);
			description.stackMargins = new Point (0, 0);
			Point defaultEntryMargins = new Point(0, 0);
			description.entryMargins = (absoluteMargins != null) ? absoluteMargins : defaultEntryMargins;

			return new UIGridManager (description);
		}

		public static UIGridManager createGridManagerFromInstanceDescription(IDisplayChildDescription instanceDescription)
		{
			GridDescription description = new GridDescription ();

			bool sizeBasedAllocation = false;

			IInstanceParamsGroup classParams = instanceDescription.getParamsGroupForMutex (ViewComponentMutexes.CLASS);

			//Size based allocation:
			if (instanceDescription.hasParamsGroupForMutex (ViewComponentMutexes.SIZE_ALLOCATION)) {
				sizeBasedAllocation = true;

				IInstanceParamsGroup sizeParams = instanceDescription.getParamsGroupForMutex (ViewComponentMutexes.SIZE_ALLOCATION);

				// Size limits come from maxHeight and maxWidth (default 0) scaled by the aspect
				// ratio, so a maxWidth of 200 at a ratio of 1.5 becomes 300.
				description.maxStackHeight = sizeParams.getFloatParam ("maxHeight",0) * DisplayGlobalContext.heightAspectRatio;
				description.maxStackWidth = sizeParams.getFloatParam ("maxWidth",0) * DisplayGlobalContext.widthAspectRatio;
			} else {
				// If the param is missing, -1 is used, which gives one stack with no limit.
				description.entriesPerStack = classParams.getIntParam ("gridEntriesPerStack",-1);
			}

			//Spacing
			description.entryMargins = new Point (classParams.getFloatParam("hListAbsoluteEntryMargin", 0) * DisplayGlobalContext.widthAspectRatio, classParams.getFloatParam("vListAbsoluteEntryMargin", 0) * DisplayGlobalContext.heightAspectRatio);
			// These relative values become entrySpacing, which the manager multiplies by each
			// entry's size along that axis. Absolute margins, by contrast, are added as-is.
			description.entrySpacing = new Point (classParams.getFloatParam("hListRelativeEntryMargin", 0) * DisplayGlobalContext.widthAspectRatio, classParams.getFloatParam("vListRelativeEntryMargin", 0) * DisplayGlobalContext.heightAspectRatio);

			// Stack margins are added directly when a stack starts. Stack spacing is multiplied by
			// the widest or tallest entry of the finished stack.
			description.stackMargins = new Point (classParams.getFloatParam("gridAbsoluteStackHorizontalMargin", 0) * DisplayGlobalContext.widthAspectRatio, classParams.getFloatParam("gridAbsoluteStackVerticalMargin", 0) * DisplayGlobalContext.heightAspectRatio);
			description.stackSpacing = new Point (classParams.getFloatParam("gridRelativeStackHorizontalMargin", 0) * DisplayGlobalContext.widthAspectRatio, classParams.getFloatParam("gridRelativeStackVerticalMargin", 0) * DisplayGlobalContext.heightAspectRatio);

			if (sizeBasedAllocation) {
				return new UIGridManager (description);
			} else {
				return new UIGridManager (description);
			}
		}
	}
}
