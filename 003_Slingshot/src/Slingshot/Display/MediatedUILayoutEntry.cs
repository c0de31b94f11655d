/*
 * A layout entry that always reports auto-registration as on, while assignments still update
 * registerWithContext.
 */
namespace Slingshot.Display
{
	public class MediatedUILayoutEntry : UILayoutEntry
	{
		public MediatedUILayoutEntry ()
		{
		}

		public override bool autoRegisterWithContext
		{
			get 
			{
				return true;
			}
			set 
			{
				registerWithContext = value;
			}
		}
	}
}
