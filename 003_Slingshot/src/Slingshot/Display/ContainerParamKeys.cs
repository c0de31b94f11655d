namespace Slingshot.Display
{
	///	This class defines valid param keys for ContainerDisplayElement instances to use in the setup() method
	public class ContainerParamKeys
	{
		/// <summary>
		/// Alignment param keys read by container elements in setup().
		/// </summary>
		public const string H_ALIGNMENT 		= "hAlignment";
		public const string V_ALIGNMENT 		= "vAlignment";
	}
}
