using System;
using UnityEngine;

/// <summary>
/// CheatButtonData
/// This class is a tuple that has an action and label string. Contained in the CheatTupleData.
/// It is read by the CheatsButtonDataProvider the data is then used to populate a cheat button's needed information.
/// </summary>

public class CheatButtonData
{
	private string 			buttonText;
	private Action 			buttonAction;

	/// <summary>
	/// Cheat Button Data Tuple.
	/// In general you onlyl want to set your button text and the button callback.
	/// You can change these values after creating your CheatTupleData using its SetTupleData function.
	/// </summary>
	/// <param name="text">(optional) sets the button text. Default is an empty string.</param>
	/// <param name="action">(optional) sets the button callback. Default is null. </param>
	public CheatButtonData( string text = "", Action action = null)
	{
		// With the defaults, the button has an empty label and no callback.
		buttonText		= text;
		buttonAction	= action; 
	}

	/// <summary>
	/// Button Label. Read / Write.
	/// </summary>
	public string ButtonText
	{
		get{ return buttonText; }
		set{ buttonText = value; }
	}
	
	/// <summary>
	/// Button callback. Read / Write.
	/// </summary>
	public Action ButtonAction
	{
		get { return buttonAction; }
		set { buttonAction = value; }
	}
}
