/*
 * A UIView base for layout participants that exposes size, position and bounds taken from its
 * element. Each of these falls back to zero or empty values when no element exists, so layout code
 * can query an entry before it is set up.
 */
using UnityEngine;

namespace Slingshot.Display
{
	public class UILayoutEntry : UIView
	{
		public UILayoutEntry ()
		{
		}

        public override void setup(string name = null, bool isInteractive = false)
        {   
            base.setup(name, isInteractive);
        }
        
		public virtual float layoutHeight
		{
			get 
			{
				if (_element != null) 
	            {
	                return _element.height;
	            }
	            
	            return 0;
			}
		}



		public virtual float layoutWidth
		{
			get 
			{
				if(_element != null)
	            {
	                return _element.width;
	            } 
	            
	            return 0; 
			}
		}

		public virtual Point position
		{
			get 
			{	
				if(_element != null)
                {return new Point(_element.x, _element.y);}

			return new Point(); 
			}
		}

		/// <summary>
		/// Does nothing when no element exists.
		/// </summary>
		public virtual void changePosition(Point position)
		{	
			if (_element != null)
            {
                _element.x = position.x; 
                _element.y = position.y;
            }
		}

		/// <summary>
		/// Bounds are requested with the element as its own reference. UIGridManager reads xMin and
		/// yMin from them to locate the pivot.
		/// </summary>
		public virtual Rect layoutBounds
		{
			get 
			{
				if(_element != null) 
                {
                    return _element.getBounds(_element);
                }
            
				return new Rect();
			}
		}
	}
}
