/*
 * Serializable holder for a view name, defaulting to "--".
 */
namespace Slingshot.Display {
	[System.Serializable]
	public class ViewName {
		public string name = "--";

		public ViewName() {
		}
	}
}
