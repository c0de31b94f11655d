/*
 * DisplayElement that reports itself as not poolable and adds only the base components.
 */
namespace Slingshot.Display
{
	public class MaskedDisplayElement : DisplayElement, IDisplayElement, IMaskedDisplayElement, IDisplayable
	{
		public override bool isPoolable
		{
			get { return false; }
		}

		public override void addRequiredComponents()
		{
			base.addRequiredComponents();
		}
	}
}
