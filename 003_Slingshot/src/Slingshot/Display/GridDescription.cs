/*
 * Holds grid layout settings as plain get and set pairs: the entry count per stack, entry size,
 * entry and stack spacing, entry and stack margins, and maximum stack width and height. Nothing
 * here validates, clamps or derives a value, so each setter stores exactly what it gets and each
 * getter returns it unchanged.
 */
namespace Slingshot.Display
{
    public class GridDescription : IGridDescription
    {
        private int _entriesPerStack;
        private Point _entrySpacing;
        private Point _stackToStackSpacing;
        private Point _entryMargins;
        private Point _stackMargins;
        private Point _entrySize;
        private float _maxWidth;
        private float _maxHeight;
        
        /// <summary>
        /// The constructor sets nothing, so numeric fields read 0 and Point fields read their
        /// type's default until a caller assigns them.
        /// </summary>
        public GridDescription()
        {
        }

        public int entriesPerStack
        {
            get
            {
                return _entriesPerStack;
            }
            set
            {
                _entriesPerStack = value;
            }
        }

        public Point entrySize
        {
            get
            {
                return _entrySize;
            }
            set
            {
                _entrySize = value;
            }
        }

        public Point entrySpacing
        {
            get
            {
                return _entrySpacing;
            }
            set
            {
                _entrySpacing = value;
            }
        }

        /// <summary>
        /// stackSpacing is backed by _stackToStackSpacing; the property name and the field name
        /// differ.
        /// </summary>
        public Point stackSpacing
        {
            get
            {
                return _stackToStackSpacing;
            }
            set
            {
                _stackToStackSpacing = value;
            }
        }

        public Point entryMargins
        {
            get
            {
                return _entryMargins;
            }
            set
            {
                _entryMargins = value;
            }
        }

        public Point stackMargins
        {
            get
            {
                return _stackMargins;
            }
            set
            {
                _stackMargins = value;
            }
        }

        /// <summary>
        /// maxStackWidth and maxStackHeight are backed by _maxWidth and _maxHeight, and no code
        /// here checks them against entry size or spacing.
        /// </summary>
        public float maxStackWidth
        {
            get
            {
                return _maxWidth;
            }
            set
            {
                _maxWidth = value;
            }
        }

        public float maxStackHeight
        {
            get
            {
                return _maxHeight;
            }
            set
            {
                _maxHeight = value;
            }
        }
    }
}
