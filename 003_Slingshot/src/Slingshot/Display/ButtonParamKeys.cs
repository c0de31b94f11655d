namespace Slingshot.Display
{
	using UnityEngine;
	using UnityEngine.UI;

	///	This class defines valid param keys for DisplayButton instances to use in the setup() method
	public class ButtonParamKeys
	{
		/// <summary>
		/// Param keys a button reads in setup(); click event and data are passed through to the
		/// user event.
		/// </summary>
		public const string LABEL_TEXT 	= "txtLabel";	// string
		public const string CLICK_EVENT = "btnClickEvent";		// USER EVENT ID
		public const string CLICK_DATA 	= "btnClickData";		// USER DATA
	}
}
