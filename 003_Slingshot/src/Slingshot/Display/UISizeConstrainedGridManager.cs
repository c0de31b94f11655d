/*
 * Grid manager that starts a new stack when adding an entry would push the current stack past a
 * maximum height or width. The limits start from the grid description and can be changed later.
 */
namespace Slingshot.Display {
	public class UISizeConstrainedGridManager : UIGridManager, IHeightConstraintHandler, IWidthConstraintHandler {
		float _maxStackWidth;
		float _maxStackHeight;

        public UISizeConstrainedGridManager(GridDescription description): base(description) {
            _maxStackWidth  = description.maxStackWidth;
            _maxStackHeight = description.maxStackHeight;
        }

		public float maxWidth {
			get { return _maxStackWidth; }
			set { _maxStackWidth = value; }
		}

		public float maxHeight {
			get { return _maxStackHeight; }
			set { _maxStackHeight = value;}
		}

		/// <summary>
		/// A limit of zero or less disables its check, and only an overflow starts a new stack. For
		/// example, maxHeight 100, stack height 80 and entry height 30 give 110 &gt; 100, so a new
		/// stack starts; an entry of height 20 exactly fills it.
		/// </summary>
		protected override bool shouldCreateNewStack(UILayoutEntry entry) {
			var bShouldCreateNewStack = false;
			if (maxHeight > 0) {
				bShouldCreateNewStack = (_stackHeight + entry.layoutHeight > _maxStackHeight);
			}
			if (!bShouldCreateNewStack && maxWidth > 0) {
				bShouldCreateNewStack = (_stackWidth + entry.layoutWidth > _maxStackWidth);
			}
			return bShouldCreateNewStack;
		}
	}
}
