using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  A menu to store user gaffs in.
///  Houses 10-wheel results.
/// </summary>
public class GaffsMenu : MonoBehaviour
{
	/// <summary>
	/// Holds the combinations set by SetComboObjects; the getter hands out this same list, not a
	/// copy.
	/// </summary>
	private List<Slingshot.Game.ComboObject> comboObjects = new List<Slingshot.Game.ComboObject> ();

	public List<Slingshot.Game.ComboObject> ComboObjects
	{
		get 
		{
			return comboObjects;
		}
	}

	/// <summary>
	/// Copies the list, so later changes to the caller's list do not reach the menu.
	/// </summary>
	public void SetComboObjects( List<Slingshot.Game.ComboObject> objs )
	{
		comboObjects = new List<Slingshot.Game.ComboObject>(objs);
	}

	/// <summary>
	/// Populates the predetermined gaffs menu.
	/// </summary>
	/// <returns>The predetermined gaffs menu.</returns>
	public Dictionary<string, CheatTupleData> PopulatePredeterminedGaffsMenu()
	{
		// Key: unique name of combination
		// Value: the gaff description
		Dictionary<string, CheatTupleData> combos = new Dictionary<string, CheatTupleData>();
		return combos;
	}
}
