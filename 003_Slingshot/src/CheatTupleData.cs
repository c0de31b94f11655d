/// <summary>
/// A Cheat tuple data is a way to add and remove cheat options through server driven means.
/// Cheat Tuple Data is a data object meant to setup a type of cheat for the debug/cheat menu.
/// The CheatCallback class mainly holds what cheats are available.
/// Only need to change the cheat type and then the CheatsButtonDataProvider will have 
/// an idea on how to populate the cheat button properly.
/// </summary>

public class CheatTupleData
{
	private string															cheatType;
	private CheatWidget														cheatWidget;
	private BetterList<CheatButtonData>										cheatButtonData;


	/// <summary>
	/// Starts as a TEXT widget with an empty type and an empty button list, never null.
	/// </summary>
	public CheatTupleData()
	{
		cheatType 			= string.Empty;
		cheatWidget 		= CheatWidget.TEXT;
		cheatButtonData 	= new BetterList< CheatButtonData >();
	}

	/// <summary>
	/// Sets the tuple data.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="widget">Widget.</param>
	/// <param name="data">Data.</param>
	public void SetTupleData( string type = "", CheatWidget widget = CheatWidget.TEXT, BetterList<CheatButtonData> data = null)
	{
		cheatType 			= type;
		cheatWidget 		= widget;

		// Passing no data sets the button list to null, not an empty list, so readers of
		// ButtonData must check for null.
		if (data != null) 
		{
			cheatButtonData = data;
		}
		else
		{
			cheatButtonData = null;
		}
	}

	/// <summary>
	/// Cheat type listed in CheatCallbacks. Read / Write.
	/// </summary>
	public string CheatType
	{ 
		get { return cheatType; }
		set { cheatType = value; }
	}

	/// <summary>
	/// Determines the cheat widget type. Read / Write
	/// </summary>
	public CheatWidget Widget
	{ 
		get { return cheatWidget; }
		set { cheatWidget = value; }
	}


	/// <summary>
	/// The button data is optional. If you want buttons you can change them here.
	/// Read / Write.
	/// </summary>
	public BetterList<CheatButtonData> ButtonData
	{
		get { return cheatButtonData; }
		set { cheatButtonData = value; } 
	}
}
