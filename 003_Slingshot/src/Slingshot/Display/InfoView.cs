/*
 * A struct that pairs a View reference with an integer index.
 */
namespace Slingshot.Display {
	public struct InfoView{
		public View view;
		public int index;
	}
}
