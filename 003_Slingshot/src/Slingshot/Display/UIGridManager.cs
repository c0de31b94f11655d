/*
 * Lays entries out one at a time along a stack and starts a new stack once entriesPerStack entries
 * are in it, while tracking how far placement has spread from the start point. Each placeEntry
 * call runs in order: optional rescale, optional stack break, positioning, total update, then
 * recording the entry's trailing margin. The next call's positioning depends on that trailing
 * margin, so entries must be placed in sequence, and reset must be called before laying out the
 * same set again. Entries carrying an ImageElement are measured by their description size and
 * treated as centred. Other entries derive their pivot from layout bounds.
 */
using UnityEngine;

namespace Slingshot.Display
{
	public class UIGridManager
	{
		protected GridDescription _description;

		/// <summary>
		/// The number of entries in the current stack. At zero, the next entry is put exactly at
		/// the stack origin with no offset.
		/// </summary>
		protected int _entriesInLine;

		protected float _stackWidth;
		protected float _stackHeight;

		protected float _totalHeight;
		protected float _totalWidth;

		/// <summary>
		/// The position handed to the last placed entry. A new stack overwrites it with the stack
		/// origin.
		/// </summary>
		protected Point _previousEntryInsertionPoint;
		/// <summary>
		/// The part of the previous entry after its pivot, already multiplied by entrySpacing.
		/// </summary>
		protected Point _previousBottomMargin;
		protected Point _startEntryPoint;

		/// <summary>
		/// Largest layout sizes in the current stack. startNewStack uses these to move the origin.
		/// </summary>
		float _maxEntryWidthInStack;
		float _maxEntryHeightInStack;

		/// <summary>
		/// Largest sizes as measured for placement, which differ from layout sizes for image
		/// entries. UIGridView uses the difference to set its spacing.
		/// </summary>
		float _maxEntryActualWidthInStack;
		float _maxEntryActualHeightInStack;
		Point _stackOrigin;


		public UIGridManager(GridDescription description)
		{
			_description = description;
			reset ();
		}

		public void reset()
		{
			_entriesInLine = 0;
			_previousEntryInsertionPoint = new Point (0,0);
			_previousBottomMargin = new Point (0,0);
			_stackOrigin = new Point (0, 0);

			_totalHeight = 0;
			_totalWidth = 0;

			_startEntryPoint = new Point (0, 0);

			_maxEntryActualWidthInStack = 0;
			_maxEntryActualHeightInStack = 0;

			_maxEntryWidthInStack = 0;
			_maxEntryHeightInStack = 0;

			_stackHeight = 0;
			_stackWidth = 0;
		}

		public void placeEntry(UILayoutEntry entry)
		{
			scaleToEntrySize (entry);

			// The stack break must come before positioning, so the entry is measured from the new
			// stack origin rather than from the previous entry.
			if (shouldCreateNewStack (entry)) {
				startNewStack ();
			}
				
			// The trailing margin must be recorded after positioning, because positioning this
			// entry reads the margin left by the previous one.
			updatedEntryPosition (entry);
			updateTotalWidthAndHeight ();
			setPreviousEntryBottomMargin (entry);

			float entryWidth = entry.layoutWidth;
			float entryHeight = entry.layoutHeight;

			ImageElement imageElement = entry.element.GetComponent<ImageElement> ();
			if (imageElement != null) {
				entryWidth = imageElement.description.width;
				entryHeight = imageElement.description.height;
			}

			_maxEntryActualWidthInStack = Mathf.Max (entryWidth, _maxEntryActualWidthInStack);
			_maxEntryActualHeightInStack = Mathf.Max (entryHeight, _maxEntryActualHeightInStack);

			_maxEntryWidthInStack = Mathf.Max (entry.layoutWidth, _maxEntryWidthInStack);
			_maxEntryHeightInStack = Mathf.Max (entry.layoutHeight, _maxEntryHeightInStack);

			_stackWidth += entryWidth;
			_stackHeight += entryHeight;

			_entriesInLine++;
		}

		/// <summary>
		/// Example with entrySpacing (1, 0): the previous entry is 100 wide with alignment 0,
		/// leaving a margin of 100. The new entry is 60 wide with alignment 0.5, so top.x = 30. Its
		/// x becomes previous x + 30 + 100 + entryMargins.x, placing its pivot 130 plus the margin
		/// to the right.
		/// </summary>
		private void updatedEntryPosition(UILayoutEntry entry)
		{	
			Point entryInsertionPoint = new Point (_previousEntryInsertionPoint.x, _previousEntryInsertionPoint.y);

			if (_entriesInLine > 0) {
				float entryWidth = entry.layoutWidth;
				float entryHeight = entry.layoutHeight;

				ImageElement imageElement = entry.element.GetComponent<ImageElement> ();
				if (imageElement != null) {
					entryWidth = imageElement.description.width;
					entryHeight = imageElement.description.height;
				}

				Point internalAlignment = getInternalAlignment (entry);
				Point top = new Point (internalAlignment.x * entryWidth, internalAlignment.y * entryHeight);

				entryInsertionPoint.x += top.x * _description.entrySpacing.x + _previousBottomMargin.x;
				entryInsertionPoint.y += top.y * _description.entrySpacing.y + _previousBottomMargin.y;

				entryInsertionPoint.x += _description.entryMargins.x;
				entryInsertionPoint.y += _description.entryMargins.y;
			}

			_previousEntryInsertionPoint = entryInsertionPoint;
			entry.changePosition (entryInsertionPoint);
		}

		/// <summary>
		/// With entriesPerStack 3, the fourth entry sees a count of 3 and starts a new stack. A
		/// negative value never breaks. A value of 0 breaks before every entry.
		/// </summary>
		protected virtual bool shouldCreateNewStack(UILayoutEntry entry)
		{
			return _description.entriesPerStack >= 0 && _entriesInLine >= _description.entriesPerStack;
		}
			
		/// <summary>
		/// Scaling only applies when entrySize is set with both sides positive and an element is
		/// assigned. Scale is reset to 1 first, so the new scale is computed from scale 1.
		/// </summary>
		protected void scaleToEntrySize(UILayoutEntry entry)
		{
			Point maxHeightAndWidth = _description.entrySize;

			if (maxHeightAndWidth != null && maxHeightAndWidth.x > 0 && maxHeightAndWidth.y > 0 && entry.isElementAssigned()) {
				entry.element.scale = 1;
				float scale = ScreenUtils.maximumScaleWithoutRunover(entry.layoutWidth,  entry.layoutHeight,   maxHeightAndWidth.x,   maxHeightAndWidth.y);
				entry.element.scale = scale;
			}
		}

		/// <summary>
		/// Totals are the largest distance from the start point to any insertion point. They do not
		/// include the size of the last entry.
		/// </summary>
		protected void updateTotalWidthAndHeight()
		{
			_totalWidth = Mathf.Max (Mathf.Abs(_previousEntryInsertionPoint.x - _startEntryPoint.x),_totalWidth);
			_totalHeight = Mathf.Max (Mathf.Abs(_previousEntryInsertionPoint.y - _startEntryPoint.y),_totalHeight);
		}

		/// <summary>
		/// Example: stackSpacing (1, 0), widest entry 80 and stackMargins.x 10 move the origin 90
		/// to the right. The per-stack maximums are then cleared for the new stack.
		/// </summary>
		protected void startNewStack()
		{	
			_entriesInLine = 0;

			_stackOrigin.x += _maxEntryWidthInStack * _description.stackSpacing.x + _description.stackMargins.x;
			_stackOrigin.y += _maxEntryHeightInStack * _description.stackSpacing.y + _description.stackMargins.y;

			_previousEntryInsertionPoint.x = _stackOrigin.x;
			_previousEntryInsertionPoint.y = _stackOrigin.y;

			_maxEntryHeightInStack = 0;
			_maxEntryWidthInStack = 0;

			_maxEntryActualWidthInStack = 0;
			_maxEntryActualHeightInStack = 0;

			_stackWidth = 0;
			_stackHeight = 0;
		}

		protected void setPreviousEntryBottomMargin(UILayoutEntry entry)
		{	
			float entryWidth = entry.layoutWidth;
			float entryHeight = entry.layoutHeight;

			ImageElement imageElement = entry.element.GetComponent<ImageElement> ();
			if (imageElement != null) {
				entryWidth = imageElement.description.width;
				entryHeight = imageElement.description.height;
			}

			Point internalAlignment = getInternalAlignment (entry);
			// This is the part of the entry after its pivot. For example, with alignment 0.25 on a
			// 100-wide entry it is 75, scaled here by entrySpacing before the next entry adds it.
			_previousBottomMargin = new Point ((1.0f - internalAlignment.x) * entryWidth, (1.0f - internalAlignment.y) * entryHeight);

			_previousBottomMargin.x *= _description.entrySpacing.x;
			_previousBottomMargin.y *= _description.entrySpacing.y;
		}


		/// <summary>
		/// The alignment is the fraction of the entry lying before its pivot. For example, bounds
		/// with xMin -25 on a 100-wide entry give 0.25.
		/// </summary>
		private Point getInternalAlignment(UILayoutEntry entry)
		{	
			ImageElement imageElement = entry.element.GetComponent<ImageElement> ();
			if (imageElement != null) {
				return new Point (0.5f, 0.5f);
			}

			Point internalAlignment = new Point (0.0f, 0.0f);
			Rect entryBounds = entry.layoutBounds;

			internalAlignment.x = (entryBounds.xMin / entry.layoutWidth) * -1;
			internalAlignment.y = (entryBounds.yMin / entry.layoutHeight) * -1;

			return internalAlignment;
		}

		public float getTotalHeight()
		{
			return _totalHeight;
		}

		public float getTotalWidth()
		{
			return _totalWidth;
		}

		/// <summary>
		/// Stays at (0, 0), since only reset assigns it.
		/// </summary>
		public Point startEntryPosition 
		{
			get 	
			{
				return _startEntryPoint;
			}
		}

		public Point nextEntryPosition
		{
			get 
			{
				return _previousEntryInsertionPoint;
			}
		}

		public Point entryMargins
		{
			get 
			{
				return _description.entryMargins;
			}
		}

		public Point entrySpacing
		{
			get 
			{
				return _description.entrySpacing;
			}
		}

		/// <summary>
		/// Writes into the description's own entryMargins point, so the change is seen by the
		/// factory-built description and by the entryMargins getter.
		/// </summary>
		internal Point testEntryMargins 
		{
			set 
			{
				this.entryMargins.x = value.x;
				this.entryMargins.y = value.y;
			}
		}

		public Point stackMargins
		{
			get 
			{
				return _description.stackMargins;
			}
		}
			
		internal int entriesPerStack
		{
			get
			{
				return _description.entriesPerStack;
			}
		}

		public float maxEntryWidthInStack 
		{
			get 
			{
				return _maxEntryWidthInStack;
			}
		}

		public float maxEntryHeightInStack
		{
			get 
			{
				return _maxEntryHeightInStack;
			}
		}

		public float maxEntryActualWidthInStack 
		{
			get 
			{
				return _maxEntryActualWidthInStack;
			}
		}

		public float maxEntryActualHeightInStack
		{
			get 
			{
				return _maxEntryActualHeightInStack;
			}
		}
	}
}
