/*
 * Keeps one boolean flag, isVersionChecked, behind a plain getter and setter.
 */
namespace Slingshot.Version
{
	public class VersionModel
	{
		
		private bool _isVersionChecked;
		
		public VersionModel()
		{
		}
		
		public bool isVersionChecked
		{
			get { return _isVersionChecked;}
			set { _isVersionChecked = value; }
		}
	}
}
